/*
 * Records events and errors, each with any number of extra key/value string pairs, and the pages
 * send PageView with their class name as the action.
 */
using LatexFormulaRenderer.Xamarin.Models.Tracking;

using System;

namespace LatexFormulaRenderer.Xamarin.Services.Interfaces
{
	public interface ITracker
	{
		void TrackEvent(TrackingEventCategory category, string action, params (string key, string value)[] additionalParameters);
		void TrackError(Exception exception, params (string key, string value)[] additionalParameters);
	}
}
