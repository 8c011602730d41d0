/*
 * Writes predefined log events. Each Log overload fills in TimeStamp.Now when no timestamp is
 * given, passes null for missing parameter arrays, and forwards to InternalLog. InternalLog gets
 * the event's log type, event type and severity from a resolver that is created lazily and kept in
 * a static field. It joins any additional-info strings onto the event ID and hands everything to
 * LogWriter.store. If the resolver is unavailable or the event has no resource, the call returns
 * without logging, and a trace error is written when creation throws or the lookup fails.
 */
using System;
using System.Diagnostics;

using Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Internal;
using Zentevik.EvvaVex.Private.Interfaces.Log.IDResolver;
using Zentevik.EvvaVex.Public.Interfaces.Log.Service;

namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging
{
  public class PreDefinedToolkit
  {
    /// <summary>
    /// ASCII unit separator (0x1F), placed between the event ID and each additional-info value.
    /// </summary>
    private const char IDDelimiter = (char)0x1F;

    /// <summary>
    /// Cached once creation yields a resolver; while it stays null, every log call tries creation
    /// again.
    /// </summary>
    private static IPredefinedMessageResolver preDefResolver = null;

    private static IPredefinedMessageResolver GetResolverInstance()
    {
      if (preDefResolver == null)
      {
        try
        {
          // A throwing factory, a failed cast or a null resolver on the next line all end in the
          // catch below, leaving preDefResolver null.
          IResolver resolver = (IResolver)Factory.Instance.CreateInstance("IResolver");
          preDefResolver = resolver.PreDefinedMessageResolver;
        }
        catch (Exception ex)
        {
          Trace.TraceError("Predefinedtoolkit: IResolver creation failed : " + ex.Message);
        }
      }

      return preDefResolver;
    }

    /// <summary>
    /// Integer overloads turn both IDs into strings with ToString and then follow the same path as
    /// the string overloads.
    /// </summary>
    public static void Log(int originatorID, int eventID)
    {
      InternalLog(originatorID.ToString(), eventID.ToString(), TimeStamp.Now, null, null, null);
    }

    public static void Log(int originatorID, int eventID, string [] descriptionParams, string[] resolutionParams)
    {
      InternalLog(originatorID.ToString(), eventID.ToString(), TimeStamp.Now, descriptionParams, resolutionParams, null);
    }

    public static void Log(int originatorID, int eventID, string[] descriptionParams, string[] resolutionParams, string[] addInfoParams)
    {
      InternalLog(originatorID.ToString(), eventID.ToString(), TimeStamp.Now, descriptionParams, resolutionParams, addInfoParams);
    }

    public static void Log(int originatorID, int eventID, DateTime timestamp, string[] descriptionParams, string[] resolutionParams)
    {
      InternalLog(originatorID.ToString(), eventID.ToString(), timestamp, descriptionParams, resolutionParams, null);
    }

    public static void Log(int originatorID, int eventID, DateTime timestamp, string[] descriptionParams, string[] resolutionParams, string[] addInfoParams)
    {
      InternalLog(originatorID.ToString(), eventID.ToString(), timestamp, descriptionParams, resolutionParams, addInfoParams);
    }

    /// <summary>
    /// String overloads pass the IDs through unchanged, so the resolver lookup sees exactly the
    /// text the caller supplied.
    /// </summary>
    public static void Log(string originatorID, string eventID)
    {
      InternalLog(originatorID, eventID, TimeStamp.Now, null, null, null);
    }

    public static void Log(string originatorID, string eventID, string[] descriptionParams, string[] resolutionParams)
    {
      InternalLog(originatorID, eventID, TimeStamp.Now, descriptionParams, resolutionParams, null);
    }

    public static void Log(string originatorID, string eventID, string[] descriptionParams, string[] resolutionParams, string[] addInfoParams)
    {
      InternalLog(originatorID, eventID, TimeStamp.Now, descriptionParams, resolutionParams, addInfoParams);
    }

    public static void Log(string originatorID, string eventID, DateTime timestamp, string[] descriptionParams, string[] resolutionParams)
    {
      InternalLog(originatorID, eventID, timestamp, descriptionParams, resolutionParams, null);
    }

    public static void Log(string originatorID, string eventID, DateTime timestamp, string[] descriptionParams, string[] resolutionParams, string[] addInfoParams)
    {
      InternalLog(originatorID, eventID, timestamp, descriptionParams, resolutionParams, addInfoParams);
    }

    private static void InternalLog(string originatorID, string eventID, DateTime timestamp, string[] descriptionParams, string[] resolutionParams, string[] addInfoParams)
    {
      // A failed resolver creation returns null here; it is already traced, and nothing is written.
      IPredefinedMessageResolver resolver = GetResolverInstance();
      string additionalInfo = null;
      if (resolver == null)
      {
        return;
      }

      // The lookup is keyed by the originator and event ID strings; null means no resource is
      // defined for that pair.
      IEvent resolved = resolver.GetResolvedEvent(originatorID, eventID);
      if (resolved == null)
      {
        Trace.TraceError("PreDefinedToolkit: Log creation failed due to missing resource for OriginatorID: " + originatorID + " EventID: " + eventID);
        return;
      }
      // Null addInfoParams leaves additionalInfo null. An empty array still gives the bare event
      // ID. For event "42" with details "a","b" the result is 42, separator, a, separator, b.
      if (addInfoParams != null)
      {
        additionalInfo = eventID;
        for (int i = 0; i < addInfoParams.Length; i++) 
        { 
          additionalInfo = additionalInfo + IDDelimiter + addInfoParams[i]; 
        }
      }

      // Both parameter sets are wrapped with the numeric event ID. int.Parse throws
      // FormatException for a non-numeric eventID, which can only happen after the lookup has
      // succeeded, and nothing here catches it.
      LogWriter.store(originatorID, eventID, timestamp, resolved.LogType, resolved.EventType, resolved.Severity, new LogValue(int.Parse(eventID), descriptionParams), new LogValue(int.Parse(eventID), resolutionParams), null, null, additionalInfo, null);
    }
  }
}
