namespace CynoDor.Kpi
{
    /// <summary>
    /// The product's KPI collection, which IDmoDbWorkflowBroker.StoreKpiValues hands to the broker
    /// as a COM interface. Its members belong to the part that fills it; nothing here calls one.
    /// </summary>
    public interface KpiCollection
    {
    }
}
