/*
 * Updates the signed-in user's email address through a web service. UpdateEmailAddress runs
 * AddUserEmailService with a string holder preset to a starting value. It then parses the holder
 * text into a UserServiceErrorType and yields that as its final value. AddUserEmailService posts
 * JSON with the user's id, the email and a fixed field to a URL from client config, with an auth
 * header. Each failure path goes through LogRequestFailure, which logs and writes the error name
 * into the holder. Success stores the email on the user and leaves the holder unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using MiniJSON;
using Services.Users;
using Svelto.Tasks.Enumerators;
using UnityEngine;

sealed class UserAccountService
{
  public IEnumerator UpdateEmailAddress(string email)
  {
    var stringHolder = new Login.StringHolder(StringLookup.iiz(115394377));
    yield return AddUserEmailService(email, stringHolder);
    // Success leaves the preset text in place, so that text must itself parse as a
    // UserServiceErrorType or Enum.Parse throws.
    var status = (UserServiceErrorType)Enum.Parse(typeof(UserServiceErrorType), stringHolder.str);
    // Callers read the outcome as the enumerator's last Current value.
    yield return status;
  }
  
  static IEnumerator<WWWEnumerator> AddUserEmailService(string email, Login.StringHolder stringHolder)
  {
    const string ReturnCodeKey = "ReturnCode";
    const string ErrorKey = "Error";
    const int InvalidEmailAddressError = 140;
    const int EmailAddressAlreadyInUseError = 201;
    
    var entryData = new Dictionary<string, object>();
    entryData[StringLookup.iiz(115432501)] = Authentication.User.PublicId;
    entryData[StringLookup.iiz(115362011)] = email;
    entryData[StringLookup.iiz(115362022)] = StringLookup.iiz(115432516);
    string addUserAuditEmailServiceUrl;
    // With no configured URL, no request is sent and the result is GenericError.
    if (ClientConfigValues.TryGetValue<string>(StringLookup.iiz(115380557), out addUserAuditEmailServiceUrl))
    {
      var url = addUserAuditEmailServiceUrl + StringLookup.iiz(115432536);
      var data = Json.Serialize(entryData);
      // ASCII encoding replaces any non-ASCII character in the payload, including in the email,
      // with '?'.
      var encodedData = Encoding.ASCII.GetBytes(data);
      Dictionary<string, string> headers = new Dictionary<string, string>
      {
        { StringLookup.iiz(115361835), StringLookup.iiz(115361846) },
        { StringLookup.iiz(115360910), string.Format(StringLookup.iiz(115360922), Authentication.User.AuthToken) }
      };

      var request = new WWW(url, encodedData, headers);
      yield return new WWWEnumerator(request, -1f);

      var returnedHeaders = request.responseHeaders;
      // Without a status header, the outcome is GenericError and the response headers are logged.
      if (returnedHeaders.ContainsKey(StringLookup.iiz(115361885)))
      {
        HttpStatusCode httpStatusCode = ConvertStatusStringToHttpStatusCode(returnedHeaders[StringLookup.iiz(115361885)]);

        Dictionary<string, object> response = null;
        // An empty body leaves response null, so a non-OK status ends in the GenericError branch
        // below.
        if (request.bytes.Length > 0)
        {
          string resultString = Encoding.UTF8.GetString(request.bytes);
          response = (Dictionary<string, object>)Json.Deserialize(resultString);
          // Processing continues after this log, so an OK status with an unparsable body still
          // saves the email.
          if (response == null)
          {
            Dictionary<string, string> logData = new Dictionary<string, string>
            {
              { ReturnCodeKey, httpStatusCode.ToString() },
            };
            LogRequestFailure(StringLookup.iiz(115432548) + httpStatusCode, stringHolder, logData, UserServiceErrorType.GenericError);
          }
        }

        if (request.error != null || httpStatusCode != HttpStatusCode.OK)
        {
          Dictionary<string, string> logData = new Dictionary<string, string>
          {
            { ReturnCodeKey, httpStatusCode.ToString() },
          };
          
          if (response == null || !response.ContainsKey(ErrorKey))
          {
            LogRequestFailure(StringLookup.iiz(115432325), stringHolder, logData, UserServiceErrorType.GenericError);
            yield break;
          }

          // Example: Error 140 maps to EmailAddressNotValid, 201 to DuplicateEmailAddress, and any
          // other code to GenericError.
          var errorCode = Convert.ToInt32(response[ErrorKey]);
          logData.Add(StringLookup.iiz(115432378), errorCode.ToString());
          string logMessage;
          UserServiceErrorType errorType;
          switch (errorCode)
          {
            case InvalidEmailAddressError:
              logMessage = StringLookup.iiz(115432394);
              errorType = UserServiceErrorType.EmailAddressNotValid;
              break;
            case EmailAddressAlreadyInUseError:
              logMessage = StringLookup.iiz(115432437);
              errorType = UserServiceErrorType.DuplicateEmailAddress;
              break;
            default:
              logMessage = StringLookup.iiz(115432231);
              errorType = UserServiceErrorType.GenericError;
              break;
          }

          stringHolder.str = errorType.ToString();

          LogRequestFailure(logMessage, stringHolder, logData, errorType);
          yield break;
        }

        // The saved address is read back from the payload, so it is exactly the value that was
        // sent.
        Authentication.User.EmailAddress = (string)entryData[StringLookup.iiz(115362011)];
      }
      else
      {
        LogRequestFailure(StringLookup.iiz(115432303), stringHolder, returnedHeaders, UserServiceErrorType.GenericError);
      }
    }
    else
    {
      LogRequestFailure(StringLookup.iiz(115361298), stringHolder, null, UserServiceErrorType.GenericError);
    }
  }

  static void LogRequestFailure(string message, Login.StringHolder stringHolder, Dictionary<string,string> info, UserServiceErrorType error)
  {
    DialogService.LogError(StringLookup.iiz(115362733), message, string.Empty, info);
    stringHolder.str = error.ToString();
  }
  
  static HttpStatusCode ConvertStatusStringToHttpStatusCode(string status)
  {
    // Status strings without three digits map to Unused (306), which is not OK, so they count as
    // failure.
    const HttpStatusCode invalidHttpStatusCode = HttpStatusCode.Unused;
    
    // Takes the first run of three digits, e.g. "HTTP/1.1 404 Not Found" yields 404, because "1.1"
    // has no three-digit run.
    var match = Regex.Match(status, @"\d{3}");

    if (!match.Success)
    {
      return invalidHttpStatusCode;
    }

    int intHttpStatusCode = Convert.ToInt32(match.Groups[0].Value);
    // Any three-digit number is cast, even one that is not a named HttpStatusCode member.
    var httpStatusCode = (HttpStatusCode) intHttpStatusCode;

    return httpStatusCode;
  }
}
