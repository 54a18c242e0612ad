/*
 * One device reading with nine measurements, a device-side ClientTime, a ServerTime and an alert
 * flag. It has no tenant or audit fields. IEwcDataRepository inserts, counts and pages these,
 * always with a client id.
 */
using System;
using Volo.Abp.Domain.Entities;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Ewc.Datas;

public class EwcData : Entity<Guid>
{
    [MaxLength(64)]
    public string DeviceNo { get; set; }
    /// <summary>
    /// EwcDataQueryInput bounds are expressed in ClientTime; ServerTime is kept next to it as a
    /// separate value.
    /// </summary>
    public DateTime ClientTime { get; set; }
    public DateTime ServerTime { get; set; }
    public double Pm25 { get; set; }
    public double Pm10 { get; set; }
    public double Noise { get; set; }
    public double Temperature { get; set; }
    public double Humidity { get; set; }
    public int WindLevel { get; set; }
    public double WindSpeed { get; set; }
    public int WindDirection { get; set; }
    public double Tsp { get; set; }
    public bool IsAlert { get; set; }


    protected EwcData()
    {
    }

    /// <summary>
    /// Copies the measurements, both timestamps and the alert flag as given, with no range checks.
    /// </summary>
    public EwcData(Guid id,
        Guid clientId,
        string deviceNo,
        DateTime clientTime,
        DateTime serverTime,
        double pm25,
        double pm10,
        double noise,
        double temperature,
        double humidity,
        int windLevel,
        double windSpeed,
        int windDirection,
        double tsp,
        bool isAlert,
        string alertMessage
    ) : base(id)
    {
        DeviceNo = deviceNo;
        ClientTime = clientTime;
        ServerTime = serverTime;
        Pm25 = pm25;
        Pm10 = pm10;
        Noise = noise;
        Temperature = temperature;
        Humidity = humidity;
        WindLevel = windLevel;
        WindSpeed = windSpeed;
        WindDirection = windDirection;
        Tsp = tsp;
        IsAlert = isAlert;
    }
}
