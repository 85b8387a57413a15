/*
 * Adds limits on the number and total size of files to the favourite-court and logger settings.
 */
namespace VSTOAddInWinForms.Interfaces
{
    public interface IAppConfig : ICourtFavourites, ILoggerConfig
    {
        int MaxNumberOfFiles { get; }
        int MaxTotalFileSizeLimit { get; }
    }
}
