namespace DALDELIO.Model.Customer
{
    /// <summary>
    /// Role ids as the server knows them; a guest's notifications are asked for with Guest.
    /// </summary>
    public enum RoleEnum
    {
        Registered = 3,
        Guest = 4
    }
}
