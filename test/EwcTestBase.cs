/*
 * xUnit builds a new instance for every test and calls InitializeAsync before it and DisposeAsync
 * after it. So each test gets its own application, in-memory database and cache.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;

namespace Zalvotia.Ics.Ewc;

/// <summary>
/// Boots EwcTestModule for each test; each step resolves its service from a fresh DI scope.
/// </summary>
public abstract class EwcTestBase : IAsyncLifetime
{
    protected static readonly DateTime Noon = new(2026, 5, 1, 12, 0, 0);

    private IAbpApplicationWithInternalServiceProvider _application;
    private readonly List<IServiceScope> _scopes = new();

    public async Task InitializeAsync()
    {
        _application = await AbpApplicationFactory.CreateAsync<EwcTestModule>();
        await _application.InitializeAsync();
    }

    public async Task DisposeAsync()
    {
        // The scopes are disposed before shutdown, while the connection they use is still open.
        _scopes.ForEach(scope => scope.Dispose());
        await _application.ShutdownAsync();
        _application.Dispose();
    }

    protected T InNewScope<T>()
    {
        // Every call makes a new scope and so a new DbContext; the scope is kept so it can be
        // disposed at the end.
        var scope = _application.ServiceProvider.CreateScope();
        _scopes.Add(scope);
        return scope.ServiceProvider.GetRequiredService<T>();
    }
}
