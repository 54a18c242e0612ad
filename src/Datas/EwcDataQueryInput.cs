/*
 * Nullable ClientTime bounds handed to IEwcDataRepository's count and paging calls.
 */
using System;

namespace Zalvotia.Ics.Ewc.Datas;

public class EwcDataQueryInput
{
    public DateTime? StartClientTime { get; set; }
    public DateTime? EndClientTime { get; set; }
}
