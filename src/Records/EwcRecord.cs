/*
 * Stored reading tied to a tenant and a client id, with the same measurements, timestamps and
 * alert fields as EwcCurrentRecord plus a sync id. As an IMultiTenant entity, its queries pass
 * through ABP's tenant filter on TenantId. The constructor copies every argument without checks,
 * so a null TenantId or empty ClientId is stored as given.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Ewc.Records;

public class EwcRecord : Entity<Guid>,IMultiTenant
{
    public Guid? TenantId { get; set; }
    /// <summary>
    /// ClientId is a plain Guid column; this class has no navigation or constraint linking it to an
    /// EwcClient.
    /// </summary>
    public Guid ClientId { get; set; }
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
    public string AlertMessage { get; set; }
    /// <summary>
    /// MaxLength without a length maps to the largest size the provider allows, unlike the
    /// 64-character AsyncId on EwcClient and EwcClientAlert.
    /// </summary>
    [MaxLength]
    public string AsyncId { get; set; }


    protected EwcRecord()
    {
    }

    public EwcRecord(Guid id,
        Guid? tenantId,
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
        string alertMessage,
        string asyncId
    ) : base(id)
    {
        TenantId = tenantId;
        ClientId = clientId;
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
        AsyncId = asyncId;
    }
}
