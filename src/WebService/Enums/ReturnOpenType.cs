namespace Intuit.Applications.ProSeries.Utils.WebService.Enums
{
    /// <summary>
    /// Enumeration type defined in nexus to indicate the return open type . Used for Auth key generation
    /// </summary>
    /// 
    public enum ReturnOpenType
    {
        /// <summary>
        /// Values go into auth key generation, so reordering members changes what is sent.
        /// </summary>
        eCreate,
        eOpen,
        eSubmit,
    }
}
