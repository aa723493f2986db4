/*
 * Plain data holder filled by Newtonsoft.Json from a magazine record; each property's attribute
 * maps a snake_case JSON key, such as start_date, onto it.
 */
using Newtonsoft.Json;
using System;

namespace DALDELIO.Model.Magazine
{
  public class MagazineDto
  {
    [JsonProperty("id")]
    public int MagazineId { get; set; }


    [JsonProperty("title")]
    public string MagazineName { get; set; }

    [JsonProperty("description")]
    public string Description { get; set; }

    [JsonProperty("start_date")]
    public DateTime StartDate { get; set; }

    [JsonProperty("end_date")]
    public DateTime EndDate { get; set; }

    [JsonProperty("only_products")]
    public bool OnlyProducts { get; set; }
  }
}
