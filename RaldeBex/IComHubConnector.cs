/*
 * Exposes a single read-only flag reporting whether the connector is alive.
 */
using System;
namespace RaldeBex
{
    public interface IComHubConnector
    {
        Boolean IsAlive { get; }
    }
}
