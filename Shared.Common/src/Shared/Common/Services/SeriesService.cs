using Shared.Interfaces;

namespace Shared.Common.Services;

/// <summary>Registered for the pages that inject it; nothing calls it yet.</summary>
public class SeriesService : ISeriesService
{
}
