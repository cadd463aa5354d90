/*
 * Sends events to App Center Analytics and errors to App Center Crashes, both with string
 * dictionaries of parameters. Every event carries the distribution platform and the category as
 * well as any extra key-value pairs. Errors carry only the extra pairs.
 */
using System;
using System.Collections.Generic;

using LatexFormulaRenderer.Xamarin.Models;
using LatexFormulaRenderer.Xamarin.Models.Tracking;
using LatexFormulaRenderer.Xamarin.Services.Interfaces;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace LatexFormulaRenderer.Xamarin.Services.Implementations
{
    public class Tracker : ITracker
    {
        public void TrackEvent(TrackingEventCategory category, string action, params (string key, string value)[] additionalParameters)
        {
            var trackingParameters = new Dictionary<string, string>();
            trackingParameters.Add(TrackingParameterKey.DistributionPlatform.ToString(), Constants.DistributionPlatform.ToString());
            trackingParameters.Add(TrackingParameterKey.Category.ToString(), category.ToString());
            
            // Dictionary.Add throws ArgumentException on a repeated key. Extra keys must therefore
            // differ from one another and from the names of the two fixed keys.
            foreach (var (key, value) in additionalParameters)
                trackingParameters.Add(key, value);

            Analytics.TrackEvent(action, trackingParameters);
        }

        public void TrackError(Exception exception, params (string key, string value)[] additionalParameters)
        {
            var trackingParameters = new Dictionary<string, string>();

            foreach (var (key, value) in additionalParameters)
                trackingParameters.Add(key, value);

            Crashes.TrackError(exception, trackingParameters);
        }
    }
}
