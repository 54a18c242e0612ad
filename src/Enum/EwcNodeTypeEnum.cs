namespace Zalvotia.Ics.Ewc.Enum;

/// <summary>
/// One reading kind, in the order of the Enable flags on EwcClient.
/// </summary>
public enum EwcNodeTypeEnum
{
    Pm25 = 1,
    Pm10,
    Noise,
    Temperature,
    Humidity,
    WindLevel,
    WindSpeed,
    WindDirection,
    Tsp
}
