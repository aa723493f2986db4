namespace DALDELIO.Model.Customer
{
   /// <summary>
   /// Pairs a role ID with its name. It has no JsonProperty attributes, so serializers use the
   /// property names.
   /// </summary>
   public class Roles
    {

        public int ID { get; set; }
        public string Name { get; set; }

    }
}
