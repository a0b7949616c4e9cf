using System;
using System.Linq;
using System.Runtime.Remoting;
using Enterprise.Logging;
using ZENVIVIO.Business.Common.Helpers;

namespace Enterprise.Arsenal
{
  /// <summary>
  /// This class provides access to singleton objects that are used by
  /// the program during runtime to handle common tasks such as resolving
  /// .NET remoting object references.
  /// </summary>
  public class RpcClientHelper
  {
    /// <summary>
    /// Created eagerly by the static initializer, so the private constructor's defaults are in
    /// place before any static member is read.
    /// </summary>
    private static RpcClientHelper _helperSingleton = new RpcClientHelper();
    private static string _base64MagicNumber;
    private static string _ipAddress;
    private static string _key;
    private static string _date;

    /// <summary>
    /// Default constructor
    /// </summary>
    private RpcClientHelper()
    {
      // Every static field is set by the instance constructor; the static initializer running it
      // is what gives Key and MagicNumber their defaults.
      _key = DefaultMagicNumber.ServiceContextId.ToString();
      _base64MagicNumber = DefaultMagicNumber.SiteSpecificMagicNumber;
      _ipAddress = "";
      _date = "";
    }

    /// <summary>
    /// Gets an instance of the RpcClientHelper
    /// </summary>
    /// <returns></returns>
    public static RpcClientHelper GetInstance
    {
      get
      {
        return _helperSingleton;
      }
    }

    /// <summary>
    /// This value is used as the session ID when making nonguid
    /// RPC calls to objects activating by their registered name.
    /// </summary>
    public static string Key
    {
      get
      {
        return _key;
      }
      set
      {
        _key = value;
      }
    }

    /// <summary>
    /// This value is used as the IP Address that a remote client is connected from
    /// when making calls to the remote service.
    /// </summary>
    public static string IpAddress
    {
      get
      {
        return _ipAddress;
      }
      set
      {
        _ipAddress = value;
      }
    }

    /// <summary>
    /// This value is used for date and time purposes.  It sends a date/time (in UTC) from a remote
    /// console calling the remote service.
    /// </summary>
    public static string DateString
    {
      get
      {
        return _date;
      }
      set
      {
        _date = value;
      }
    }

    /// <summary>
    /// This value is used to salt the Session ID digest when making nonguid
    /// RPC calls to objects activating by their registered name.
    /// </summary>
    public static string MagicNumber
    {
      get
      {
        // An empty salt throws UnauthorizedAccessException here, so every read of MagicNumber can
        // throw.
        if (_base64MagicNumber.Length == 0)
        {
          throw new System.UnauthorizedAccessException(StringResources.RES_SharedSecretNotAvailable);
        }
        return _base64MagicNumber;
      }
      set
      {
        _base64MagicNumber = value;
      }
    }

    /// <summary>
    /// Calculates the digest required for RPC
    /// calls on the service.
    /// </summary>
    /// <returns>Digest - Salted hash value of the local ID</returns>
    public static string CalcDigest()
    {
      String digest = "";

      // The getter already throws on empty, so this check and the else branch only run when the
      // length is positive.
      if (MagicNumber.Length > 0)
      {
        // The digest is the salt buffer with Key appended, encoded as Base64.
        ArrayHelper ahData = new ArrayHelper(MagicNumber);
        ahData.Add(Key);
        digest = ahData.Base64String;
      }
      else
      {
        Enterprise.Logging.Logger.Instance.Error("Magic number length not valid. Length = {0}", MagicNumber.Length);
        throw new System.UnauthorizedAccessException(StringResources.RES_SharedSecretNotAvailable);
      }

      return digest;
    }

    /// <summary>
    /// Calculates the digest required for RPC
    /// calls on the service.
    /// </summary>
    /// <returns>Digest - Salted hash value of the local ID</returns>
    public static string CalcDigest(string base64MagicNumber)
    {
      // This overload also replaces the shared salt, so later calls to the parameterless overload
      // use this value.
      MagicNumber = base64MagicNumber;
      ArrayHelper ahData = new ArrayHelper(base64MagicNumber);
      ahData.Add(Key);
      return ahData.Base64String;
    }

    /// <summary>
    /// This function is used to activate an object instance from a
    /// well known URI with the session ID Guid being embedded in
    /// the object reference.
    /// </summary>
    /// <remarks>
    /// If successful, this API will create a proxy object to the object
    /// instance referenced by the passed activateUri.  
    /// During the invocation of the proxied object, the sessionID will be
    /// sent as part of the context to the remote object instance.
    /// </remarks>
    /// <param name="activateType">Managed type of object to activate with</param>
    /// <param name="activateUri">URI of the object to activate</param>
    /// <returns>Object created from the remote source given the URI</returns>
    public static object GetObject(Type activateType, String activateUri)
    {
      if (activateType == null)
      {
        throw new ArgumentNullException("activateType");
      }

      if (activateUri == null || activateUri.Length == 0)
      {
        throw new ArgumentNullException("activateUri");
      }

      // Key must parse as a Guid; a non-Guid string makes the constructor throw FormatException.
      if (_key == null || _key.Length == 0)
      {
        throw new InvalidOperationException("_key");
      }

      Logger.Instance.Trace("Activating Type: {0}, Uri: {1}, Context: {2}", activateType.Name, activateUri, _key);
      Guid sessionContextId = new Guid(_key);
      // The session Guid is passed as the remoting state object, so it travels with the proxy to
      // the remote instance.
      return Activator.GetObject(activateType, activateUri, sessionContextId);
    }

    /// <summary>
    /// This function is used to activate an object instance from a
    /// well known URI with the given context Guid being embedded in
    /// the object reference.
    /// </summary>
    /// <remarks>
    /// If successful, this API will create a proxy object to the object
    /// instance referenced by the passed activateUri.  
    /// During the invocation of the proxied object, the context will be
    /// sent to the remote object instance.
    /// </remarks>
    /// <param name="activateType">Managed type of object to activate with</param>
    /// <param name="activateUri">URI of the object to activate</param>
    /// <param name="context">Context Guid sent with the object reference</param>
    /// <returns>Object created from the remote source given the URI</returns>
    public static object GetObject(Type activateType, String activateUri, Guid context)
    {
      if (activateType == null)
      {
        throw new ArgumentNullException("activateType");
      }

      if (activateUri == null || activateUri.Length == 0)
      {
        throw new ArgumentNullException("activateUri");
      }
      

      Logger.Instance.Trace("Activating Type: {0}, Uri: {1}, Context: {2}", activateType.Name, activateUri, context.ToString());
      return Activator.GetObject(activateType, activateUri, context);
    }
  }
}
