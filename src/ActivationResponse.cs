/*
 * Reads an HTTP response body as XML, keeping the text of the result element and the quota and
 * used counts, then reports whether that result equals the expected OK value. The constructor
 * scans every element and closes the response even when reading throws.
 */
using System;
using System.Net;
using System.Xml;
using Voice2Phone.Library.Helpers;

internal sealed class ActivationResponse
{
  /// <summary>
  /// Result
  /// </summary>
  private readonly string result;

  /// <summary>
  /// Quota
  /// </summary>
  private readonly int quota;

  /// <summary>
  /// Used
  /// </summary>
  private readonly int used;

  public ActivationResponse(HttpWebResponse response)
  {
    Guard.ArgumentNotNull(response, Resource.WebResponseCannotBeNull);

    try
    {
      using (XmlReader reader = XmlReader.Create(response.GetResponseStream()))
      {
        while (reader.Read())
        {
          if (reader.NodeType == XmlNodeType.Element)
          {
            if (reader.Name == Resource.XmlNodeResult)
            {
              result = reader.ReadElementString();
            }
            else if (reader.Name == Resource.XmlNodeQuota)
            {
              string q = reader.ReadElementString();
              // A missing or non-numeric value leaves quota at 0; if the element repeats, the last
              // value wins.
              int.TryParse(q, out quota);
            }
            else if (reader.Name == Resource.XmlNodeUsed)
            {
              string u = reader.ReadElementString();
              int.TryParse(u, out used);
            }
          }
        }
      }
    }
    finally
    { 
      // Runs whether or not parsing succeeded, so the response is released, while any XML
      // exception still reaches the caller.
      response.Close();
    }
  }
 
  public string GetStatusText()
  {
    return result;
  }

  public bool IsActive()
  {
    // A null or empty result, for example when no result element was present, means inactive.
    if (string.IsNullOrEmpty(GetStatusText()))
    {
      return false;
    }

    // The match ignores case and surrounding whitespace, so if the resource value were "OK", a
    // result of " ok " would count as active.
    return Resource.XmlNodeResultOk.ToLower().Equals(GetStatusText().Trim().ToLower());
  }
}
