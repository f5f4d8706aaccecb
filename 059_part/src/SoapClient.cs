/*
 * Sends requests to a remote web service over HTTP POST and picks result values out of the reply
 * text. Each XML request body is built by joining resource-table strings around the caller's
 * escaped arguments, and values are found in the reply by searching for marker strings. Connect
 * must succeed first: it checks that the authorization and request IDs parse as GUIDs, logs in
 * with user and password, and stores the server URI, a GUID session ID and the login strings in
 * fields that the other network calls read. Every network method except Connect refuses to send
 * unless both the URI and the session ID are set, and swallows any exception from the exchange.
 * Disconnect clears the session fields whatever the server answers, and SoapParameter supplies the
 * name-value elements for the one call that takes a variable list.
 */
using System;
using System.Linq;
using System.Text;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using System.IO;
using System.Net;
using System.Security;

class SoapClient
{
    /// <summary>
    /// Base address of the service. It is null until Connect succeeds, and is set back to null by
    /// Disconnect or by a Connect whose session ID fails the GUID check. Relative paths from the
    /// resource table are resolved against it, so if this address has no trailing slash, its last
    /// path segment is replaced by the relative path.
    /// </summary>
    Uri url;

    /// <summary>
    /// Session ID from the login reply. Connect keeps it only after Guid.Parse accepts it, so it
    /// holds only GUID text and is written into request bodies without escaping. An empty value
    /// marks the client as not connected.
    /// </summary>
    string connectID;
    /// <summary>
    /// Holds the password string passed to Connect, set only when the login succeeds.
    /// SendWithParameters and SendQuadrupleRaw write it, escaped, into their request bodies.
    /// </summary>
    string projectID;
    /// <summary>
    /// Holds the user string passed to Connect. It is set and cleared together with projectID and
    /// sent, escaped, by the same two calls.
    /// </summary>
    string docuID;
    /// <summary>
    /// Set by Connect only when the given string parses as a GUID, and never cleared by Disconnect
    /// or by a failed Connect. Before the first valid Connect it is empty. The calls that use the
    /// shared envelope insert it unescaped between resources 1182 and 872.
    /// </summary>
    string Authorization;
    /// <summary>
    /// Follows the same rules as Authorization: it is set by Connect only for a valid GUID and
    /// never cleared here. It is also written into the bodies of SendWithParameters and
    /// SendQuadrupleRaw, in their own wrapper.
    /// </summary>
    string RequestID;

    /// <summary>
    /// Starts in the disconnected state. With url null and connectID empty, every method except
    /// Connect and ReadFileAsBase64 returns its default without touching the network.
    /// </summary>
    public SoapClient()
    {
        connectID = string.Empty;
        docuID = string.Empty;
        projectID = string.Empty;
        url = null;
        Authorization = string.Empty;
        RequestID = string.Empty;
    }

    /// <summary>
    /// Posts one escaped argument and returns the text found between two markers in the reply. It
    /// returns an empty string when not connected, and when the reply lacks the start marker.
    /// </summary>
    public string SendPlainCall(string value)
    {
        string result = string.Empty;
        // Posting needs both a base address and a session ID from Connect. If either is missing,
        // the request and the parsing are skipped and the initial value is returned.
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                // Everything from building the request to reading the reply sits inside this try,
                // and the empty catch discards any exception. A bad URI, a refused connection, a
                // timeout or an error status all leave result at its initial value before the
                // marker check.
                try
                {
                    // Resolves resource path 1381 against the stored base address. Every call
                    // except SendWithParameters and SendQuadrupleRaw uses this same relative path;
                    // those two post to path 15855.
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    // GetRequestStream below throws for GET or HEAD, so resource 1395 has to name
                    // a method that allows a body.
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    // The single-string overload of Headers.Add expects a name:value pair and
                    // throws if the colon is missing. Each method passes its own header resource
                    // here (1366 for this one), together with its own element appended after the
                    // shared prefix.
                    request1.Headers.Add(StringResources.GetString(1366));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    // UTF-8 without a byte order mark, so accented or other non-ASCII text in
                    // arguments reaches the server unchanged.
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    // The body is the shared prefix (1288, 1521, 1114, 1064), then the session ID
                    // in 1253/1263, then 1270, 1219 and 1232. After that come this method's
                    // element (1188), Authorization, RequestID, the escaped argument and the
                    // closing resources 825, 787 and 998. Most other methods on path 1381 keep
                    // this prefix and suffix and vary the element, the argument wrappers and the
                    // closing resource.
                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    // connectID is inserted without escaping because Connect kept it only after
                    // Guid.Parse accepted it, and GUID text has no characters that XML escaping
                    // would change.
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(1188));
                    // Authorization and RequestID are also unescaped. They are assigned only after
                    // a successful Guid.Parse, or are still empty.
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    // SecurityElement.Escape turns <, >, &, double quote and apostrophe into
                    // entities, so an argument a&b is sent as a&amp;b.
                    sbParams1.Append(StringResources.GetString(856) + SecurityElement.Escape(value) + StringResources.GetString(808));
                    sbParams1.Append(StringResources.GetString(825));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    // Closing the writer flushes its buffer and closes the request stream, which
                    // completes the body. This must come before GetResponse; without it, text
                    // still held in the writer's buffer would never reach the request.
                    requestWriter1.Close();

                    // GetResponse throws a WebException for error status codes as well as for
                    // network failures. A server-side fault therefore ends in the empty catch
                    // instead of producing a reply to parse.
                    var response1 = (HttpWebResponse)request1.GetResponse();

                    // Reads the whole reply body as text. StreamReader detects the encoding from a
                    // byte order mark and otherwise uses UTF-8.
                    result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }

                // The value starts four characters after the first occurrence of marker 1009 and
                // ends just before the next marker 1020. For example, if the start marker begins
                // at index 100, the remainder starts at index 104 and is then cut at the first
                // 1020 after that.
                if (result.Contains(StringResources.GetString(1009)))
                {
                    result = result.Substring(result.IndexOf(StringResources.GetString(1009)) + 4);
                    // If no marker 1020 follows, IndexOf returns -1 and Substring(0, -1) throws
                    // ArgumentOutOfRangeException. This line is outside the try, so that exception
                    // reaches the caller.
                    result = result.Substring(0, result.IndexOf(StringResources.GetString(1020)));
                }
                else
                {
                    // A reply without the start marker gives an empty string, the same value as a
                    // call made while not connected.
                    result = string.Empty;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Posts three escaped arguments with header 1022 and element 947, in parameter order, in
    /// wrappers 628/635, 591/596 and 594/603. CallWithThreeArgs, SendTripleRaw and SendTripleAlt
    /// use the same wrappers but write second and third before first. The reply is parsed as in
    /// SendPlainCall.
    /// </summary>
    public string SendCallWithTwoArgs(string first, string second, string third)
    {
        string result = string.Empty;
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(1022));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(947));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    sbParams1.Append(StringResources.GetString(628) + SecurityElement.Escape(first) + StringResources.GetString(635));
                    sbParams1.Append(StringResources.GetString(591) + SecurityElement.Escape(second) + StringResources.GetString(596));
                    sbParams1.Append(StringResources.GetString(594) + SecurityElement.Escape(third) + StringResources.GetString(603));
                    sbParams1.Append(StringResources.GetString(545));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }

                // Uses the same start and end markers and the same four-character offset as
                // SendPlainCall, and throws to the caller in the same way if the end marker is
                // missing.
                if (result.Contains(StringResources.GetString(1009)))
                {
                    result = result.Substring(result.IndexOf(StringResources.GetString(1009)) + 4);
                    result = result.Substring(0, result.IndexOf(StringResources.GetString(1020)));
                }
                else
                {
                    result = string.Empty;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Posts one escaped value with header 570 and element 764 and turns the reply into a yes/no
    /// answer. It returns true only when the status text after marker 369 equals resource 7872 once
    /// upper-cased. Not being connected, a swallowed exception, a missing marker or any other text
    /// all give false.
    /// </summary>
    public bool IsSuccessByHeaderOne(string value)
    {
        string resultTemp1 = string.Empty;
        bool result = false;
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(570));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(764));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    // The value goes in wrapper 694/642. FetchItemByKey, CallWithPairAndPatch and
                    // IsSuccessWithThreeArgs use the same pair for their key or first argument.
                    sbParams1.Append(StringResources.GetString(694) + SecurityElement.Escape(value) + StringResources.GetString(642));
                    sbParams1.Append(StringResources.GetString(671));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    resultTemp1 = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }

                // The status text starts twelve characters after the first marker 369 and ends at
                // the next marker 1020. A missing end marker makes Substring throw outside the
                // try.
                if (resultTemp1.Contains(StringResources.GetString(369)))
                {
                    resultTemp1 = resultTemp1.Substring(resultTemp1.IndexOf(StringResources.GetString(369)) + 12);
                    resultTemp1 = resultTemp1.Substring(0, resultTemp1.IndexOf(StringResources.GetString(1020))).ToUpper();

                    result = (resultTemp1 == StringResources.GetString(7872));
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Works like IsSuccessByHeaderOne but with header 324, element 313, value wrapper 498/457 and
    /// closing resource 421. The reply is checked against the same marker 369, end marker 1020 and
    /// expected text 7872.
    /// </summary>
    public bool IsSuccessByHeaderTwo(string value)
    {
        string resultTemp1 = string.Empty;
        bool result = false;
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(324));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(313));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    sbParams1.Append(StringResources.GetString(498) + SecurityElement.Escape(value) + StringResources.GetString(457));
                    sbParams1.Append(StringResources.GetString(421));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    resultTemp1 = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }

                // Parsing is the same as in IsSuccessByHeaderOne. A change to the status marker or
                // its twelve-character offset has to be made in all four boolean methods to keep
                // them consistent.
                if (resultTemp1.Contains(StringResources.GetString(369)))
                {
                    resultTemp1 = resultTemp1.Substring(resultTemp1.IndexOf(StringResources.GetString(369)) + 12);
                    resultTemp1 = resultTemp1.Substring(0, resultTemp1.IndexOf(StringResources.GetString(1020))).ToUpper();

                    result = (resultTemp1 == StringResources.GetString(7872));
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Local helper that needs no connection and sends nothing. It returns the whole file as
    /// Base64, or an empty string when File.Exists is false. That includes a null, empty or
    /// malformed path and a file the caller lacks permission to read.
    /// </summary>
    public string ReadFileAsBase64(string filePath)
    {
        string result = string.Empty;
        if (File.Exists(filePath))
        {
            // The whole file is loaded into memory, and the text grows to four characters for
            // every three bytes, rounded up, so a 10-byte file becomes 16 characters. A file that
            // vanishes or is locked between the check and the read makes ReadAllBytes throw, and
            // nothing here catches it.
            result = Convert.ToBase64String(File.ReadAllBytes(filePath));
        }
        return result;
    }

    /// <summary>
    /// Posts one escaped key with header 394 and element 67 and returns a fragment of the reply.
    /// The result starts as resource 446, not as an empty string. It is returned unchanged when not
    /// connected, and a swallowed exception leaves it in place for the marker check below.
    /// </summary>
    public string FetchItemByKey(string key)
    {
        string result = StringResources.GetString(446);
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(394));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(67));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    sbParams1.Append(StringResources.GetString(694) + SecurityElement.Escape(key) + StringResources.GetString(642));
                    sbParams1.Append(StringResources.GetString(56));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }

                // The fragment starts at marker 17 itself and ends ten characters past the start
                // of the first marker 27 after it. If marker 27 begins at index 40 of the
                // remainder, the result is its first 50 characters. If 27 is missing, the length
                // becomes 9, so nine characters are kept unless fewer remain, in which case
                // Substring throws.
                if (result.Contains(StringResources.GetString(17)))
                {
                    result = result.Substring(result.IndexOf(StringResources.GetString(17)));
                    result = result.Substring(0, result.IndexOf(StringResources.GetString(27)) + 10);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Posts an escaped key and value with header 236 and element 164, then returns a string
    /// stitched together from two parts of the reply. The result is empty when not connected or
    /// when the reply lacks marker 1009.
    /// </summary>
    public string CallWithPairAndPatch(string key, string value)
    {
        string result = string.Empty;
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(236));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(164));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    sbParams1.Append(StringResources.GetString(694) + SecurityElement.Escape(key) + StringResources.GetString(642));
                    // The value goes in wrapper 156/16227, the same pair SendPairReturnRaw and
                    // SendPairReturnRawAlt use for their second argument.
                    sbParams1.Append(StringResources.GetString(156) + SecurityElement.Escape(value) + StringResources.GetString(16227));
                    sbParams1.Append(StringResources.GetString(16247));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }

                if (result.Contains(StringResources.GetString(1009)))
                {
                    // The first part runs from marker 1009, which is kept here, to five characters
                    // past the start of the next marker 16207. If 16207 is missing, the length
                    // comes out as 4.
                    string resultTemp1 = result.Substring(result.IndexOf(StringResources.GetString(1009)));
                    resultTemp1 = resultTemp1.Substring(0, resultTemp1.IndexOf(StringResources.GetString(16207)) + 5);
                    // If marker 16213 occurs anywhere in the full reply, everything from that
                    // marker to the end of the reply is appended to the first part.
                    if (result.Contains(StringResources.GetString(16213)))
                    {
                        resultTemp1 += result.Substring(result.IndexOf(StringResources.GetString(16213)));
                        // The cut searches the combined string from its start, so the first marker
                        // 16221 in either part sets the end, plus up to eight characters from that
                        // marker's start. If the first part is 30 characters and 16221 first
                        // appears at index 45, the result is the first 53 characters. A missing
                        // 16221 gives a length of 7.
                        resultTemp1 = resultTemp1.Substring(0, resultTemp1.IndexOf(StringResources.GetString(16221)) + 8);
                    }
                    else
                    {
                        // When the reply has no second part, a fixed resource string is appended
                        // in its place, so the returned text still has two parts.
                        resultTemp1 += StringResources.GetString(16164);
                    }
                    result = resultTemp1;
                }
                else
                {
                    result = string.Empty;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Posts three escaped arguments with header 16180 and element 16364, in the order second,
    /// third, first, using the same wrappers as SendCallWithTwoArgs. The value is taken from four
    /// characters past marker 1009 as in SendPlainCall, but it ends at marker 16207 instead of
    /// 1020. A missing 16207 throws to the caller.
    /// </summary>
    public string CallWithThreeArgs(string first, string second, string third)
    {
        string result = string.Empty;
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(16180));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(16364));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    sbParams1.Append(StringResources.GetString(591) + SecurityElement.Escape(second) + StringResources.GetString(596));
                    sbParams1.Append(StringResources.GetString(594) + SecurityElement.Escape(third) + StringResources.GetString(603));
                    sbParams1.Append(StringResources.GetString(628) + SecurityElement.Escape(first) + StringResources.GetString(635));
                    sbParams1.Append(StringResources.GetString(16292));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }

                if (result.Contains(StringResources.GetString(1009)))
                {
                    result = result.Substring(result.IndexOf(StringResources.GetString(1009)) + 4);
                    result = result.Substring(0, result.IndexOf(StringResources.GetString(16207)));
                }
                else
                {
                    result = string.Empty;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Has the same shape as FetchItemByKey: it starts from resource 446 and cuts the reply from
    /// marker 17 to ten characters past marker 27. It posts the escaped key with header 16316,
    /// element 15978 and wrapper 15904/15933.
    /// </summary>
    public string FetchSingleValue(string key)
    {
        string result = StringResources.GetString(446);
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(16316));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(15978));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    sbParams1.Append(StringResources.GetString(15904) + SecurityElement.Escape(key) + StringResources.GetString(15933));
                    sbParams1.Append(StringResources.GetString(15887));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }

                // This branch has no else, so a reply without marker 17 comes back whole instead
                // of as an empty string.
                if (result.Contains(StringResources.GetString(17)))
                {
                    result = result.Substring(result.IndexOf(StringResources.GetString(17)));
                    result = result.Substring(0, result.IndexOf(StringResources.GetString(27)) + 10);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Posts an escaped key in wrapper 15904/15933 and a value in 156/16227, with header 16101 and
    /// element 16082. It returns the reply body as read, with no marker parsing, or an empty string
    /// when not connected or on any failure.
    /// </summary>
    public string SendPairReturnRaw(string key, string value)
    {
        string result = string.Empty;
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(16101));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(16082));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    sbParams1.Append(StringResources.GetString(15904) + SecurityElement.Escape(key) + StringResources.GetString(15933));
                    sbParams1.Append(StringResources.GetString(156) + SecurityElement.Escape(value) + StringResources.GetString(16227));
                    sbParams1.Append(StringResources.GetString(16011));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }
            }
        }
        return result;
    }

    /// <summary>
    /// Posts the three arguments in the order second, third, first, with header 15712 and element
    /// 15705. It returns the whole reply unparsed, or an empty string when not connected or on any
    /// failure.
    /// </summary>
    public string SendTripleRaw(string first, string second, string third)
    {
        string result = string.Empty;
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(15712));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(15705));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    sbParams1.Append(StringResources.GetString(591) + SecurityElement.Escape(second) + StringResources.GetString(596));
                    sbParams1.Append(StringResources.GetString(594) + SecurityElement.Escape(third) + StringResources.GetString(603));
                    sbParams1.Append(StringResources.GetString(628) + SecurityElement.Escape(first) + StringResources.GetString(635));
                    sbParams1.Append(StringResources.GetString(15638));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }
            }
        }
        return result;
    }

    /// <summary>
    /// Builds a different envelope from the other calls. It posts to path 15855 with a fixed Host
    /// header and puts no session ID or Authorization in the body. Instead it writes the escaped
    /// operation, RequestID, each parameter's element, the workspace, and the stored docuID and
    /// projectID. It still requires a connected client and returns the raw reply or an empty
    /// string.
    /// </summary>
    public string SendWithParameters(string operation, string workspace, params SoapParameter[] parameters)
    {
        string result = string.Empty;
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(15855)));
                    request1.Method = StringResources.GetString(1395);
                    // Sets the Host header to resource 15864 in place of the host from the URI.
                    // The connection itself still goes to the address resolved from url.
                    request1.Host = StringResources.GetString(15864);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(15827));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    // -1 is Timeout.Infinite: GetRequestStream and GetResponse wait without limit,
                    // so a server that never answers blocks the calling thread. The other calls
                    // keep the default of 100 seconds.
                    request1.Timeout = -1;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(15745));
                    sbParams1.Append(StringResources.GetString(15600));
                    sbParams1.Append(StringResources.GetString(15552));
                    // Unlike connectID, the operation name comes from the caller, so it is
                    // escaped.
                    sbParams1.Append(StringResources.GetString(15542) + SecurityElement.Escape(operation) + StringResources.GetString(15492));
                    sbParams1.Append(StringResources.GetString(15499));
                    sbParams1.Append(StringResources.GetString(15204));
                    // RequestID sits in its own wrapper 15216/15168 here, not in the 891/843 pair
                    // of the shared envelope.
                    sbParams1.Append(StringResources.GetString(15216) + RequestID + StringResources.GetString(15168));
                    sbParams1.Append(StringResources.GetString(15191));
                    sbParams1.Append(StringResources.GetString(15138));
                    sbParams1.Append(StringResources.GetString(15166));
                    sbParams1.Append(StringResources.GetString(15118));
                    // Parameters are appended in array order, each as produced by
                    // SoapParameter.ToXml. An empty array adds nothing. An explicit null array
                    // throws inside the try, so the method returns an empty string.
                    foreach (SoapParameter parameter in parameters)
                    {
                        sbParams1.Append(parameter.ToXml());
                    }
                    sbParams1.Append(StringResources.GetString(15134));
                    sbParams1.Append(StringResources.GetString(15337));
                    sbParams1.Append(StringResources.GetString(15352));
                    sbParams1.Append(StringResources.GetString(15317));
                    sbParams1.Append(StringResources.GetString(15265) + SecurityElement.Escape(workspace) + StringResources.GetString(15281));
                    // docuID and projectID are escaped even though they came from Connect, because
                    // they hold the caller's user and password strings rather than GUIDs.
                    sbParams1.Append(StringResources.GetString(15236) + SecurityElement.Escape(docuID) + StringResources.GetString(15253));
                    sbParams1.Append(StringResources.GetString(15257) + SecurityElement.Escape(projectID) + StringResources.GetString(14958));
                    sbParams1.Append(StringResources.GetString(14962));
                    sbParams1.Append(StringResources.GetString(14921));
                    sbParams1.Append(StringResources.GetString(14885));
                    sbParams1.Append(StringResources.GetString(14891));
                    sbParams1.Append(StringResources.GetString(14906));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }
            }
        }
        return result;
    }

    /// <summary>
    /// Handles the result like FetchItemByKey and FetchSingleValue. It posts the value with header
    /// 14865, element 15042 and the 856/808 wrapper that SendPlainCall also uses.
    /// </summary>
    public string FetchValueAlt(string value)
    {
        string result = StringResources.GetString(446);
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(14865));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(15042));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    sbParams1.Append(StringResources.GetString(856) + SecurityElement.Escape(value) + StringResources.GetString(808));
                    sbParams1.Append(StringResources.GetString(15039));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }

                if (result.Contains(StringResources.GetString(17)))
                {
                    result = result.Substring(result.IndexOf(StringResources.GetString(17)));
                    result = result.Substring(0, result.IndexOf(StringResources.GetString(27)) + 10);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Works like SendPairReturnRaw but with header 14984, element 14660 and the key in the 856/808
    /// wrapper instead of 15904/15933. It returns the raw reply or an empty string.
    /// </summary>
    public string SendPairReturnRawAlt(string key, string value)
    {
        string result = string.Empty;
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(14984));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(14660));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    sbParams1.Append(StringResources.GetString(856) + SecurityElement.Escape(key) + StringResources.GetString(808));
                    sbParams1.Append(StringResources.GetString(156) + SecurityElement.Escape(value) + StringResources.GetString(16227));
                    sbParams1.Append(StringResources.GetString(14640));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }
            }
        }
        return result;
    }

    /// <summary>
    /// Works like SendTripleRaw, with the arguments in the order second, third, first, but uses
    /// header 14604, element 14840 and closing resource 14772. It returns the unparsed reply or an
    /// empty string.
    /// </summary>
    public string SendTripleAlt(string first, string second, string third)
    {
        string result = string.Empty;
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(14604));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(14840));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    sbParams1.Append(StringResources.GetString(591) + SecurityElement.Escape(second) + StringResources.GetString(596));
                    sbParams1.Append(StringResources.GetString(594) + SecurityElement.Escape(third) + StringResources.GetString(603));
                    sbParams1.Append(StringResources.GetString(628) + SecurityElement.Escape(first) + StringResources.GetString(635));
                    sbParams1.Append(StringResources.GetString(14772));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }
            }
        }
        return result;
    }

    /// <summary>
    /// Shares SendWithParameters' path, Host override, infinite timeout and its operation,
    /// RequestID, workspace, docuID and projectID elements. It uses element 14453 and header 14720
    /// and has no parameter list. After the identifier block it adds first and second in wrappers
    /// 14430/14381 and 14385/14392. It returns the raw reply or an empty string.
    /// </summary>
    public string SendQuadrupleRaw(string operation, string workspace, string first, string second)
    {
        string result = string.Empty;
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(15855)));
                    request1.Method = StringResources.GetString(1395);
                    request1.Host = StringResources.GetString(15864);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(14720));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    request1.Timeout = -1;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(15745));
                    sbParams1.Append(StringResources.GetString(15600));
                    sbParams1.Append(StringResources.GetString(14453));
                    sbParams1.Append(StringResources.GetString(15542) + SecurityElement.Escape(operation) + StringResources.GetString(15492));
                    sbParams1.Append(StringResources.GetString(15499));
                    sbParams1.Append(StringResources.GetString(15204));
                    sbParams1.Append(StringResources.GetString(15216) + RequestID + StringResources.GetString(15168));
                    sbParams1.Append(StringResources.GetString(15191));
                    sbParams1.Append(StringResources.GetString(15138));
                    sbParams1.Append(StringResources.GetString(15352));
                    sbParams1.Append(StringResources.GetString(15317));
                    sbParams1.Append(StringResources.GetString(15265) + SecurityElement.Escape(workspace) + StringResources.GetString(15281));
                    sbParams1.Append(StringResources.GetString(15236) + SecurityElement.Escape(docuID) + StringResources.GetString(15253));
                    sbParams1.Append(StringResources.GetString(15257) + SecurityElement.Escape(projectID) + StringResources.GetString(14958));
                    sbParams1.Append(StringResources.GetString(14962));
                    sbParams1.Append(StringResources.GetString(14921));
                    sbParams1.Append(StringResources.GetString(14430) + SecurityElement.Escape(first) + StringResources.GetString(14381));
                    sbParams1.Append(StringResources.GetString(14385) + SecurityElement.Escape(second) + StringResources.GetString(14392));
                    sbParams1.Append(StringResources.GetString(14336));
                    sbParams1.Append(StringResources.GetString(14891));
                    sbParams1.Append(StringResources.GetString(14906));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }
            }
        }
        return result;
    }

    /// <summary>
    /// Logs in and, on success, fills the session fields the other calls depend on. It returns true
    /// only when both IDs parse as GUIDs and server, user and password are non-empty. The login
    /// reply must also contain marker 14149, and the text after that marker must parse as a GUID.
    /// </summary>
    public bool Connect(string user, string password, string server, string authorization, string requestId)
    {
        string result = string.Empty;
        bool connected = false;
        bool invalid = false;
        // Each ID is stored only if Guid.Parse accepts it; a rejected one leaves its field as it
        // was and sets invalid, which stops the login. A valid authorization is kept even when
        // requestId is rejected. Neither ID is cleared if the login later fails.
        try
        {
            // A null argument makes Guid.Parse throw ArgumentNullException, which this catch also
            // counts as invalid.
            Guid.Parse(authorization);
            Authorization = authorization;
        }
        catch
        {
            invalid = true;
        }
        try
        {
            Guid.Parse(requestId);
            RequestID = requestId;
        }
        catch
        {
            invalid = true;
        }

        // These checks compare only against string.Empty, so a null server, user or password gets
        // through. A null server then makes the Uri constructor throw inside the try, and the
        // login simply returns false.
        if (server != string.Empty && user != string.Empty && password != string.Empty && !invalid)
        {
            try
            {
                // The address comes from the server argument rather than url, because url is set
                // only after the login succeeds. A malformed server string throws
                // UriFormatException here, and the catch swallows it.
                HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(server), StringResources.GetString(1381)));
                request1.Method = StringResources.GetString(1395);
                request1.ContentType = StringResources.GetString(1406);
                request1.Headers.Add(StringResources.GetString(14357));
                request1.ProtocolVersion = HttpVersion.Version11;
                var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                sbParams1.Append(StringResources.GetString(1521));
                sbParams1.Append(StringResources.GetString(1114));
                // This body has no session ID, Authorization or RequestID. It carries element
                // 14591 and the escaped user and password. Their closing resources 15253 and 14958
                // are also used in the identifier block of SendWithParameters.
                sbParams1.Append(StringResources.GetString(14591));
                sbParams1.Append(StringResources.GetString(14511) + SecurityElement.Escape(user) + StringResources.GetString(15253));
                sbParams1.Append(StringResources.GetString(14514) + SecurityElement.Escape(password) + StringResources.GetString(14958));
                sbParams1.Append(StringResources.GetString(14465));
                sbParams1.Append(StringResources.GetString(1219));
                sbParams1.Append(StringResources.GetString(1232));
                sbParams1.Append(StringResources.GetString(14481));
                sbParams1.Append(StringResources.GetString(787));
                sbParams1.Append(StringResources.GetString(998));
                string execParamContent1 = sbParams1.ToString();

                requestWriter1.Write(execParamContent1);
                requestWriter1.Close();

                var response1 = (HttpWebResponse)request1.GetResponse();

                result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
            }
            catch
            {

            }

            // The session ID is the text starting 13 characters after the first marker 14149 and
            // ending at the next marker 1020. A missing 1020 throws ArgumentOutOfRangeException
            // out of Connect.
            if (result.Contains(StringResources.GetString(14149)))
            {
                connectID = result.Substring(result.IndexOf(StringResources.GetString(14149)) + 13);
                connectID = connectID.Substring(0, connectID.IndexOf(StringResources.GetString(1020)));
                result = connectID;

                try
                {
                    // Guid.Parse is the gate: only a GUID-shaped session ID commits the user,
                    // password and server into the fields. Otherwise all four session fields are
                    // cleared, so a reply with a non-GUID ID also drops any earlier connection. A
                    // reply without marker 14149 leaves the earlier fields untouched.
                    Guid.Parse(result);
                    // docuID receives the user string and projectID the password string.
                    // SendWithParameters and SendQuadrupleRaw later send them back in their
                    // identifier block.
                    docuID = user;
                    projectID = password;
                    url = new Uri(server);
                    connected = true;
                }
                catch
                {
                    connected = false;
                    connectID = string.Empty;
                    docuID = string.Empty;
                    projectID = string.Empty;
                    url = null;
                }
            }
        }
        return connected;
    }

    /// <summary>
    /// Sends a logout request and then forgets the session locally, whatever the reply. It returns
    /// true only if the reply contains marker 14307. When the client was not connected, it returns
    /// false and changes nothing.
    /// </summary>
    public bool Disconnect()
    {
        string result = string.Empty;
        bool disconnected = false;
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(14155));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    // This body carries the session ID and element 14140 but no Authorization,
                    // RequestID or arguments.
                    sbParams1.Append(StringResources.GetString(14140));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }

                // Success is judged only by marker 14307 appearing somewhere in the reply. Its
                // position and the surrounding text are not examined.
                if (result.Contains(StringResources.GetString(14307)))
                {
                    disconnected = true;
                }

                // The local reset runs after the request even when the request failed, so a lost
                // connection still leaves the client disconnected. Authorization and RequestID are
                // not reset here.
                connectID = string.Empty;
                docuID = string.Empty;
                projectID = string.Empty;
                url = null;
            }
        }
        return disconnected;
    }

    /// <summary>
    /// Posts three escaped arguments with header 14320 and element 14247 and returns nothing. The
    /// reply is read only to complete the exchange. The method silently does nothing when not
    /// connected or when the request fails.
    /// </summary>
    public void SendNotification(string first, string second, string third)
    {
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(14320));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(14247));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    // Wrappers 14218/14227, 14233/13933 and 13942/13945 are shared with
                    // SendNotificationExtended, where they hold its first, fourth and fifth
                    // arguments.
                    sbParams1.Append(StringResources.GetString(14218) + SecurityElement.Escape(first) + StringResources.GetString(14227));
                    sbParams1.Append(StringResources.GetString(14233) + SecurityElement.Escape(second) + StringResources.GetString(13933));
                    sbParams1.Append(StringResources.GetString(13942) + SecurityElement.Escape(third) + StringResources.GetString(13945));
                    sbParams1.Append(StringResources.GetString(13889));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    // The reply is read to the end and discarded; nothing in it changes the
                    // outcome.
                    new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }
            }
        }
    }

    /// <summary>
    /// Works like SendNotification but with header 13908, element 13827 and two extra arguments.
    /// The second and third go in wrappers 14078/14023 and 14029/14037, between the first argument
    /// and the last two. No value is returned and failures are swallowed.
    /// </summary>
    public void SendNotificationExtended(string first, string second, string third, string fourth, string fifth)
    {
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(13908));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(13827));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    sbParams1.Append(StringResources.GetString(14218) + SecurityElement.Escape(first) + StringResources.GetString(14227));
                    sbParams1.Append(StringResources.GetString(14078) + SecurityElement.Escape(second) + StringResources.GetString(14023));
                    sbParams1.Append(StringResources.GetString(14029) + SecurityElement.Escape(third) + StringResources.GetString(14037));
                    sbParams1.Append(StringResources.GetString(14233) + SecurityElement.Escape(fourth) + StringResources.GetString(13933));
                    sbParams1.Append(StringResources.GetString(13942) + SecurityElement.Escape(fifth) + StringResources.GetString(13945));
                    sbParams1.Append(StringResources.GetString(14034));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }
            }
        }
    }

    /// <summary>
    /// Posts three escaped arguments with header 13993 and element 13667: first in 694/642, second
    /// in 13605/13611 and third in 13630/13579. It returns true only when the status text after
    /// marker 369 matches 7872 in upper case, as in IsSuccessByHeaderOne.
    /// </summary>
    public bool IsSuccessWithThreeArgs(string first, string second, string third)
    {
        string resultTemp1 = string.Empty;
        bool result = false;
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(13993));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(13667));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    sbParams1.Append(StringResources.GetString(694) + SecurityElement.Escape(first) + StringResources.GetString(642));
                    sbParams1.Append(StringResources.GetString(13605) + SecurityElement.Escape(second) + StringResources.GetString(13611));
                    sbParams1.Append(StringResources.GetString(13630) + SecurityElement.Escape(third) + StringResources.GetString(13579));
                    sbParams1.Append(StringResources.GetString(13797));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    resultTemp1 = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }

                if (resultTemp1.Contains(StringResources.GetString(369)))
                {
                    resultTemp1 = resultTemp1.Substring(resultTemp1.IndexOf(StringResources.GetString(369)) + 12);
                    resultTemp1 = resultTemp1.Substring(0, resultTemp1.IndexOf(StringResources.GetString(1020))).ToUpper();

                    result = (resultTemp1 == StringResources.GetString(7872));
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Same as IsSuccessWithThreeArgs except for header 13823, element 13744, closing resource
    /// 13404 and the first argument's wrapper 13429/13376. The same status check decides the
    /// result.
    /// </summary>
    public bool IsSuccessWithThreeArgsAlt(string first, string second, string third)
    {
        string resultTemp1 = string.Empty;
        bool result = false;
        if (url != null)
        {
            if (connectID != string.Empty)
            {
                try
                {
                    HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create(new Uri(url, StringResources.GetString(1381)));
                    request1.Method = StringResources.GetString(1395);
                    request1.ContentType = StringResources.GetString(1406);
                    request1.Headers.Add(StringResources.GetString(13823));

                    request1.ProtocolVersion = HttpVersion.Version11;
                    var requestWriter1 = new StreamWriter(request1.GetRequestStream(), new System.Text.UTF8Encoding(false));

                    StringBuilder sbParams1 = new StringBuilder(StringResources.GetString(1288));
                    sbParams1.Append(StringResources.GetString(1521));
                    sbParams1.Append(StringResources.GetString(1114));
                    sbParams1.Append(StringResources.GetString(1064));
                    sbParams1.Append(StringResources.GetString(1253) + connectID + StringResources.GetString(1263));
                    sbParams1.Append(StringResources.GetString(1270));
                    sbParams1.Append(StringResources.GetString(1219));
                    sbParams1.Append(StringResources.GetString(1232));
                    sbParams1.Append(StringResources.GetString(13744));
                    sbParams1.Append(StringResources.GetString(1182) + Authorization + StringResources.GetString(872));
                    sbParams1.Append(StringResources.GetString(891) + RequestID + StringResources.GetString(843));
                    sbParams1.Append(StringResources.GetString(13429) + SecurityElement.Escape(first) + StringResources.GetString(13376));
                    sbParams1.Append(StringResources.GetString(13605) + SecurityElement.Escape(second) + StringResources.GetString(13611));
                    sbParams1.Append(StringResources.GetString(13630) + SecurityElement.Escape(third) + StringResources.GetString(13579));
                    sbParams1.Append(StringResources.GetString(13404));
                    sbParams1.Append(StringResources.GetString(787));
                    sbParams1.Append(StringResources.GetString(998));
                    string execParamContent1 = sbParams1.ToString();

                    requestWriter1.Write(execParamContent1);
                    requestWriter1.Close();

                    var response1 = (HttpWebResponse)request1.GetResponse();

                    resultTemp1 = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                }
                catch
                {

                }

                if (resultTemp1.Contains(StringResources.GetString(369)))
                {
                    resultTemp1 = resultTemp1.Substring(resultTemp1.IndexOf(StringResources.GetString(369)) + 12);
                    resultTemp1 = resultTemp1.Substring(0, resultTemp1.IndexOf(StringResources.GetString(1020))).ToUpper();

                    result = (resultTemp1 == StringResources.GetString(7872));
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Name and value are set by the constructor, and only a derived class can change them through
    /// the protected setters. SendWithParameters calls ToXml on each instance in array order.
    /// </summary>
    public class SoapParameter
    {
        private string name;
        private string value;

        /// <summary>
        /// Null name or value is accepted. SecurityElement.Escape returns null for null, and the
        /// string concatenation in ToXml then writes nothing in its place.
        /// </summary>
        public SoapParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name
        {
            get
            {
                return name;
            }
            protected set
            {
                name = value;
            }
        }

        public string Value
        {
            get
            {
                return value;
            }
            protected set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// Both name and value are escaped, so values containing &lt;, &amp; or quotes cannot break
        /// the surrounding envelope. Non-ASCII characters are written out as UTF-8.
        /// </summary>
        public string ToXml()
        {
            // The escaped name sits between resources 13361 and 13327, and the escaped value
            // between 13327 and 13329. For a value of 1<2, the text between the last two resources
            // is 1&lt;2.
            return StringResources.GetString(13361) + SecurityElement.Escape(Name) + StringResources.GetString(13327) + SecurityElement.Escape(Value) + StringResources.GetString(13329);
        }
    }
}
