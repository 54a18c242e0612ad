/*
 * A single reading with its measurements, both timestamps, an alert flag and a message.
 * IEwcCurrentRecordRepository fetches it by device number and returns one record rather than a
 * list. Unlike EwcRecord it carries no tenant, client id or sync id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Ewc.Records;

public class EwcCurrentRecord : Entity<Guid>
{
    [MaxLength(64)]
    public string DeviceNo { get; set; }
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
    /// <summary>
    /// AlertMessage has no MaxLength, so its column size is left to the provider's default.
    /// </summary>
    public string AlertMessage { get; set; }


    protected EwcCurrentRecord()
    {
    }

    /// <summary>
    /// All fields are copied from the arguments unchanged. There is no tenant or client id to set
    /// here.
    /// </summary>
    public EwcCurrentRecord(Guid id,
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
        AlertMessage = alertMessage;
    }
}
