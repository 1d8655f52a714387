using System;
using CyneRa.PelleRio;
using CyneRa.PelleRio.Interfaces;

namespace PelleRio.Net.Dispatcher;

/// <summary>
/// The login object of a service: sent to announce, log in and log off.
/// </summary>
internal interface DicRepositoryDispatcher : IAwnObject
{
	AwnDIQuality DIQuality { get; set; }

	AwnDOQuality DOQuality { get; set; }

	string License { get; set; }

	int Priority { get; set; }

	AwnRepeat Repeat { get; set; }

	DateTime RepeatSince { get; set; }

	AwnAction RegisterWorker();

	void RevertWorker(AwnAction e);

	string RateMapper();

	void PublishMapper(string e);
}
