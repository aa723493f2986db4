/*
 * Holds the wish list and notifications counts, both kept as strings.
 */
namespace DALDELIO.Model
{
    public class BadgesDataModel
    {
        public string WhishListCount { get; set; }

        public string NotificationsCount { get; set; }
    }
}
