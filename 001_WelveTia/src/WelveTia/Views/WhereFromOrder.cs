namespace WelveTia.Views
{
    /// <summary>
    /// Where an order was placed from, sent to the server as a number: 1 for Android and every
    /// other non-Apple device, 2 for Apple.
    /// </summary>
    public enum WhereFromOrder
    {
        Android = 1,
        Apple = 2,
    }
}
