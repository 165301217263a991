/*
 * Runs every injected XML sanitising handler, in array order, on one request built by the caller's
 * configuring action. Failures are logged and collected so that later handlers still run, and then
 * all of them are thrown together at the end.
 */
namespace Ixdalin.BT.RPS.Service.Xml;

using System;
using System.Collections.Generic;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Log;

[RegisterAs(typeof(ISanitizeXml))]
internal class SanitizeXml : ISanitizeXml
{
    private readonly ISanitizeXmlHandler[] _handlers;
    private readonly ILogger _logger;

    public SanitizeXml(ISanitizeXmlHandler[] handlers, ILogger logger)
    {
        _logger = logger;
        // A null handler array becomes empty, so Sanitize then does nothing.
        _handlers = handlers ?? Array.Empty<ISanitizeXmlHandler>();
    }

    public void Sanitize(Action<SanitizeXmlRequest> request)
    {
        var sanitizeXmlRequest = new SanitizeXmlRequest();
        // A null action leaves the request at its defaults: a null path and IsConfigurationFile
        // set to false.
        request?.Invoke(sanitizeXmlRequest);

        var exceptions = new Queue<Exception>();
        foreach (var handler in _handlers)
        {
            try
            {
                handler.Handle(sanitizeXmlRequest);
            }
            catch (Exception exception)
            {
                // The exception returned by WithLog is the one queued.
                exceptions.Enqueue(exception.WithLog(_logger));
            }
        }

        if (exceptions.Count > 0)
        {
            // Thrown only after every handler has run; the inner exceptions keep handler order.
            throw new AggregateException(exceptions);
        }
    }
}

/// <summary>
/// Filled in only through the action passed to Sanitize, and then shared by all handlers in turn.
/// </summary>
public class SanitizeXmlRequest
{
    public string FilePath { get; set; }

    public bool IsConfigurationFile { get; set; }
}
