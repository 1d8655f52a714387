using System;
using System.Collections.ObjectModel;
using CyneRa.PelleRio;
using CyneRa.PelleRio.Interfaces;
using Microsoft.Extensions.Logging;
using MvvmGen;
using MvvmGen.Events;
using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Interfaces;
using VelteVik.ViewModels.Events;

namespace VelteVik.ViewModels.ViewModel;

/// <summary>
/// The history page: the results that the network manager holds for a licence plate.
/// </summary>
[ViewModel]
[Inject(typeof(IEventAggregator))]
[Inject(typeof(IResourceLoader))]
[Inject(typeof(ILogger<QueryPageViewModel>))]
public partial class QueryPageViewModel
{
    // the age limits offered, in days; 0: no limit
    private static readonly int[] s_AgeLimitDays = [0, 1, 7, 30, 365];
    private static readonly TimeSpan s_QueryTimeout = TimeSpan.FromSeconds(30);

    private IAwnService? m_Service;
    // counts the searches, so that only the last one's timeout reports that nothing came
    private int m_Queries;

    [Property]
    private int m_AgeIndex;

    [Property]
    private string m_LicensePlate = string.Empty;

    [Property]
    private string m_QueryStatus = string.Empty;

    [Property]
    private AwnSendViewModel? m_SelectedItem;

    public string[] AgeLimits { get; private set; } = [];

    public ObservableCollection<AwnSendViewModel> ResultHistory { get; } = [];

    /// <summary>
    /// asks the network manager for the results of the licence plate within the age limit; they arrive one by one.
    /// </summary>
    [Command]
    private async void Find()
    {
        ResultHistory.Clear();
        var query = ++m_Queries;
        try
        {
            m_Service ??= CreateService();
            m_Service.Active = true;
            var days = s_AgeLimitDays[AgeIndex];
            var since = days == 0 ? AwnDateTime.QueryAll : new AwnDateTime(DateTime.Now.AddDays(-days));
            m_Service.DoSimpleQuery(AwnReferenceId.LicensePlate, LicensePlate, since, 0);
            QueryStatus = ResourceLoader.GetString("QuerySent");

            await Task.Delay(s_QueryTimeout);
            if (query == m_Queries && ResultHistory.Count == 0)
                QueryStatus = ResourceLoader.GetString("QueryNone");
        }
        catch (Exception exception)
        {
            // a refusal at the library's licence or integrity gate comes here too
            Logger.LogError(exception, "query for {plate} failed", LicensePlate);
            QueryStatus = (exception.InnerException ?? exception).Message;
        }
    }

    [Command]
    private void GoBack()
    {
        EventAggregator.Publish(new NavigationEvent(Pages.MainPage));
    }

    /// <summary>
    /// writes the selected result where the main page opens it.
    /// </summary>
    [Command("CanView")]
    private void View()
    {
        var file = SelectedItem!.Item.Data switch
        {
            IAwnFile awnFile => awnFile.FileName,
            IAwnMemory memory => WriteTempFile(path => File.WriteAllBytes(path, memory.MemoryData.ToArray())),
            var data => WriteTempFile(path => File.WriteAllText(path, data.Data))
        };
        EventAggregator.Publish(new NavigationEvent(Pages.MainPage, file));
    }

    [CommandInvalidate(nameof(SelectedItem))]
    private bool CanView()
    {
        return SelectedItem != null;
    }

    private IAwnService CreateService()
    {
        var service = AwnFactory.CreateAwnService();
        service.SynchronizationContext = SynchronizationContext.Current;
        service.UseBroadcasts = true;
        service.LoginOnActive = true;
        service.DId = "VELTEVIK";
        service.DLoc = Environment.MachineName;
        service.Info = "VelteVik";
        service.DataWaitingEvent += OnDataWaiting;
        service.MessageWaitingEvent += (_, _) => QueryStatus = service.Message?.Text ?? QueryStatus;
        return service;
    }

    private void OnDataWaiting(object? sender, EventArgs e)
    {
        var result = m_Service?.Receive(true);
        if (result != null)
        {
            ResultHistory.Add(new AwnSendViewModel(result) { ServiceDescription = ResourceLoader.GetServiceDescription(result.Header.DId) });
            QueryStatus = string.Format(ResourceLoader.GetString("QueryFound"), ResultHistory.Count);
        }
    }

    private static string WriteTempFile(Action<string> write)
    {
        var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        write(path);
        return path;
    }

    partial void OnInitialize()
    {
        AgeLimits = Array.ConvertAll(["AgeAll", "AgeDay", "AgeWeek", "AgeMonth", "AgeYear"], ResourceLoader.GetString);
    }
}
