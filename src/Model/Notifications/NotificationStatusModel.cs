/*
 * Read and delete status of one notification for one customer; IsNotRead is always the inverse of
 * IsRead.
 */
namespace DALDELIO.Model.Notifications
{
  public class NotificationStatusModel
  {
    public int Id { get; set; }

    public bool IsRead { get; set; }

    public bool IsNotRead { get { return !IsRead; } }
    public bool IsDelete { get; set; }

    public int CustomerId { get; set; }
  }
}
