/*
 * One alert episode for a client, an alert set and a node type. It records begin and end times, a
 * seconds count, the peak value and level, the three thresholds in force, and closing details plus
 * the last SMS time. IEwcRecordAlertRepository updates EndTime, MaxAlertValue and MaxAlertLevel by
 * id and caches one episode per client and node type.
 */
using Zalvotia.Ics.Ewc.Enum;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Ewc.Records;

public class EwcRecordAlert : Entity<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }
    public Guid ClientId { get; set; }
    public Guid AlertId { get; set; }
    [MaxLength(64)]
    public string DeviceNo { get; set; }
    public EwcNodeTypeEnum NodeType { get; set; }
    public DateTime BeginTime { get; set; }
    public DateTime EndTime { get; set; }
    public int AlertSecond { get; set; }
    /// <summary>
    /// UpdateAsync in IEwcRecordAlertRepository takes new values for these two fields together with
    /// EndTime.
    /// </summary>
    public double MaxAlertValue { get; set; }
    public int MaxAlertLevel { get; set; }
    /// <summary>
    /// Stored as doubles even for wind level, whose EwcClientAlert thresholds are ints, so those
    /// values fit without loss.
    /// </summary>
    public double AlertLevel1Value { get; set; }
    public double AlertLevel2Value { get; set; }
    public double AlertLevel3Value { get; set; }
    /// <summary>
    /// IsEnd and IsClosed are independent flags; nothing here stops one being set without the
    /// other.
    /// </summary>
    public bool IsEnd { get; set; }
    public bool IsClosed { get; set; }
    /// <summary>
    /// Closer and CloseTime are non-nullable, so an alert that is not closed must still hold some
    /// Guid and DateTime.
    /// </summary>
    public Guid Closer { get; set; }
    public DateTime CloseTime { get; set; }
    public string ClosedContent { get; set; }

    public DateTime LastSmsTime { get; set; }


    protected EwcRecordAlert()
    {
    }

    public EwcRecordAlert(Guid id,
        Guid? tenantId,
        Guid clientId,
        Guid alertId,
        string deviceNo,
        EwcNodeTypeEnum nodeType,
        DateTime beginTime,
        DateTime endTime,
        int alertSecond,
        double maxAlertValue,
        int maxAlertLevel,
        double alertLevel1Value,
        double alertLevel2Value,
        double alertLevel3Value,
        bool isEnd,
        bool isClosed,
        Guid closer,
        DateTime closeTime,
        string closedContent,
        DateTime lastSmsTime
    ) : base(id)
    {
        TenantId = tenantId;
        ClientId = clientId;
        AlertId = alertId;
        DeviceNo = deviceNo;
        NodeType = nodeType;
        BeginTime = beginTime;
        EndTime = endTime;
        AlertSecond = alertSecond;
        MaxAlertValue = maxAlertValue;
        MaxAlertLevel = maxAlertLevel;
        AlertLevel1Value = alertLevel1Value;
        AlertLevel2Value = alertLevel2Value;
        AlertLevel3Value = alertLevel3Value;
        IsEnd = isEnd;
        IsClosed = isClosed;
        Closer = closer;
        CloseTime = closeTime;
        ClosedContent = closedContent;
        LastSmsTime = lastSmsTime;
    }
}
