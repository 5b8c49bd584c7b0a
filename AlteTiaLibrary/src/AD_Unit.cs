namespace AlteTiaLibrary
{
    /// <summary>
    /// An organisational unit entry in ExchangeContactProperty.UnitsList.
    /// </summary>
    public class AD_Unit
    {
    }
}
