namespace MELDADEX.APP.Core.Shared.Contracts
{
    public enum TaxSystemEnum
    {
        GST = 1,
        SalesPurchaseUsageUseTax = 2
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
