// Stand-in for EntityNotFoundException of ABP's Volo.Abp.Ddd.Domain package, which no registry here
// serves.
using System;

namespace Volo.Abp.Domain.Entities;

public class EntityNotFoundException : AbpException
{
    public EntityNotFoundException(Type entityType, object id)
        : base($"No {entityType.FullName} was found for id {id}.")
    {
    }
}
