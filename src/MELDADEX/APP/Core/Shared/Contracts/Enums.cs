namespace MELDADEX.APP.Core.Shared.Contracts
{
    public enum TaxSystemEnum
    {
        SalesPurchaseUsageUseTax = 1,
        /// <summary>Configuration.TaxSystem 2: prices include the tax, so net sales subtract SalesTax (as the GL charges do).</summary>
        GST = 2
    }

    public enum ItemType
    {
    }

    public enum ItemClassType
    {
    }

    public enum CostUpdateMethodEnum
    {
    }

    public enum DatabaseType
    {
        CloudConnectMultiStore = 1
    }
}
