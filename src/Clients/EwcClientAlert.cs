/*
 * Reusable set of alert thresholds with three levels for each of eight measurements, plus a name,
 * remark, sync id and SMS phone numbers. It is full-audited and keeps a TenantId, yet it is marked
 * IgnoreMultiTenancy for ABP's tenant handling. The public constructor copies every threshold as
 * given and leaves AsyncId null until it is assigned elsewhere.
 */
using Zalvotia.Ics.Ewc.Enum;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Ewc.Clients
{
    [IgnoreMultiTenancy]
    public class EwcClientAlert : FullAuditedEntity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        [MaxLength(256)]
        public string Name { get; set; }
        [MaxLength(2048)]
        public string Remark { get; set; }
        /// <summary>
        /// Levels 1 to 3 are separate values per measurement. Nothing here checks their order, so
        /// thresholds such as 75, 50, 100 would be stored unchanged.
        /// </summary>
        public double Pm25Alert1 { set; get; }
        public double Pm25Alert2 { set; get; }
        public double Pm25Alert3 { set; get; }
        public double Pm10Alert1 { set; get; }
        public double Pm10Alert2 { set; get; }
        public double Pm10Alert3 { set; get; }
        public double NoiseAlert1 { set; get; }
        public double NoiseAlert2 { set; get; }
        public double NoiseAlert3 { set; get; }
        public double TemperatureAlert1 { set; get; }
        public double TemperatureAlert2 { set; get; }
        public double TemperatureAlert3 { set; get; }
        public double HumidityAlert1 { set; get; }
        public double HumidityAlert2 { set; get; }
        public double HumidityAlert3 { set; get; }
        /// <summary>
        /// Wind level thresholds are ints, matching the integer WindLevel of EwcData and the record
        /// entities; the other thresholds are doubles.
        /// </summary>
        public int WindLevelAlert1 { set; get; }
        public int WindLevelAlert2 { set; get; }
        public int WindLevelAlert3 { set; get; }
        public double WindSpeedAlert1 { set; get; }
        public double WindSpeedAlert2 { set; get; }
        public double WindSpeedAlert3 { set; get; }
        public double TspAlert1 { set; get; }
        public double TspAlert2 { set; get; }
        public double TspAlert3 { set; get; }
        /// <summary>
        /// This is not a constructor parameter, so a newly built alert set has a null AsyncId.
        /// </summary>
        [MaxLength(64)]
        public string AsyncId { get; set; }
        /// <summary>
        /// All numbers share one string of at most 2048 characters.
        /// </summary>
        [MaxLength(2048)]
        public string SmsPhoneNumbers { set; get; }

        protected EwcClientAlert()
        {
        }

        /// <summary>
        /// Parameters follow property order, levels 1 to 3 per measurement. Swapping two same-typed
        /// arguments compiles without error and silently stores the wrong threshold.
        /// </summary>
        public EwcClientAlert(Guid id,
            Guid? tenantId,
            string name,
            string remark,
            double pm25Alert1,
            double pm25Alert2,
            double pm25Alert3,
            double pm10Alert1,
            double pm10Alert2,
            double pm10Alert3,
            double noiseAlert1,
            double noiseAlert2,
            double noiseAlert3,
            double temperatureAlert1,
            double temperatureAlert2,
            double temperatureAlert3,
            double humidityAlert1,
            double humidityAlert2,
            double humidityAlert3,
            int windLevelAlert1,
            int windLevelAlert2,
            int windLevelAlert3,
            double windSpeedAlert1,
            double windSpeedAlert2,
            double windSpeedAlert3,
            double tspAlert1,
            double tspAlert2,
            double tspAlert3,
            string smsPhoneNumbers
        ) : base(id)
        {
            TenantId = tenantId;
            Name = name;
            Remark = remark;
            Pm25Alert1 = pm25Alert1;
            Pm25Alert2 = pm25Alert2;
            Pm25Alert3 = pm25Alert3;
            Pm10Alert1 = pm10Alert1;
            Pm10Alert2 = pm10Alert2;
            Pm10Alert3 = pm10Alert3;
            NoiseAlert1 = noiseAlert1;
            NoiseAlert2 = noiseAlert2;
            NoiseAlert3 = noiseAlert3;
            TemperatureAlert1 = temperatureAlert1;
            TemperatureAlert2 = temperatureAlert2;
            TemperatureAlert3 = temperatureAlert3;
            HumidityAlert1 = humidityAlert1;
            HumidityAlert2 = humidityAlert2;
            HumidityAlert3 = humidityAlert3;
            WindLevelAlert1 = windLevelAlert1;
            WindLevelAlert2 = windLevelAlert2;
            WindLevelAlert3 = windLevelAlert3;
            WindSpeedAlert1 = windSpeedAlert1;
            WindSpeedAlert2 = windSpeedAlert2;
            WindSpeedAlert3 = windSpeedAlert3;
            TspAlert1 = tspAlert1;
            TspAlert2 = tspAlert2;
            TspAlert3 = tspAlert3;
            SmsPhoneNumbers = smsPhoneNumbers;
        }
    }
}
