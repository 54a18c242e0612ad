/*
 * Persisted, soft-deletable, audited configuration for one monitoring client under a tenant. It
 * holds a device number and display fields, one alert-set id and sync fields. It also holds
 * per-measurement enable flags, Penlin-prefixed device and timing values, and optional
 * weather-area and message-group ids. ABP fills the audit columns and scopes queries by TenantId,
 * while the public constructor only copies its arguments.
 */
using Zalvotia.Ics.Ewc.Enum;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Ewc.Clients;

public class EwcClient : FullAuditedEntity<Guid>,IMultiTenant
{
    public Guid? TenantId { get; set; }


    /// <summary>
    /// These MaxLength limits set the mapped column sizes for the string fields.
    /// </summary>
    [MaxLength(64)]
    public string DeviceNo { get; set; }

    [MaxLength(64)]
    public string Name { get; set; }
    public int Index { get; set; }
    /// <summary>
    /// Non-nullable, unlike WeatherAreaId and MessageCenterGroupId, so every client carries some
    /// alert id value.
    /// </summary>
    public Guid AlertId { get; set; }
    [MaxLength(2048)]
    public string AsyncUrl { get; set; }
    [MaxLength(2048)]
    public string Remark { get; set; }
    [MaxLength(64)]
    public string AsyncId { get; set; }
    /// <summary>
    /// There are nine flags, one for each of the nine measured fields of EwcData, from Pm25 through
    /// Tsp.
    /// </summary>
    public bool EnablePm25 { set; get; }
    public bool EnablePm10 { set; get; }
    public bool EnableNoise { set; get; }
    public bool EnableTemperature { set; get; }
    public bool EnableHumidity { set; get; }
    public bool EnableWindLevel { set; get; }
    public bool EnableWindSpeed { set; get; }
    public bool EnableWindDirection { set; get; }
    public bool EnableTsp { set; get; }
    [MaxLength(256)]
    public string PenlinDeviceNo { set; get; }
    public int PenlinTimePm25 { set; get; }
    public int PenlinTimePm10 { set; get; }
    public Guid? WeatherAreaId { get; set; }
    public Guid? MessageCenterGroupId { get; set; }

    /// <summary>
    /// Kept protected so only the ORM uses it to build instances from stored rows.
    /// </summary>
    protected EwcClient()
    {
    }

    /// <summary>
    /// Every argument is stored exactly as given, with no checks. Null strings, an empty id and any
    /// Index or Penlin timing value are all accepted.
    /// </summary>
    public EwcClient(Guid id,
        Guid? tenantId,
        string deviceNo,
        string name,
        int index,
        Guid alertId,
        string asyncUrl,
        string remark,
        string asyncId,
        bool enablePm25,
        bool enablePm10,
        bool enableNoise,
        bool enableTemperature,
        bool enableHumidity,
        bool enableWindLevel,
        bool enableWindSpeed,
        bool enableWindDirection,
        bool enableTsp,
        string penlinDeviceNo,
        int penlinTimePm25,
        int penlinTimePm10,
        Guid? weatherAreaId,
        Guid? messageCenterGroupId
    ) : base(id)
    {
        TenantId = tenantId;
        DeviceNo = deviceNo;
        Name = name;
        Index = index;
        AlertId = alertId;
        AsyncUrl = asyncUrl;
        Remark = remark;
        AsyncId = asyncId;
        EnablePm25 = enablePm25;
        EnablePm10 = enablePm10;
        EnableNoise = enableNoise;
        EnableTemperature = enableTemperature;
        EnableHumidity = enableHumidity;
        EnableWindLevel = enableWindLevel;
        EnableWindSpeed = enableWindSpeed;
        EnableWindDirection = enableWindDirection;
        EnableTsp = enableTsp;
        PenlinDeviceNo = penlinDeviceNo;
        PenlinTimePm25 = penlinTimePm25;
        PenlinTimePm10 = penlinTimePm10;
        WeatherAreaId = weatherAreaId;
        MessageCenterGroupId = messageCenterGroupId;
    }
}
