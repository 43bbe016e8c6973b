/*
 * Client for a cloud backup web service, built on one base address given at construction. Each
 * public method builds a WebRequest from that address and returns a BackUpApiResult, whose success
 * flag and Result or error fields tell the caller the outcome. Most calls go through SendRequest,
 * which adds a bearer header when a token is given, writes the body, and fills a new T through its
 * Populate method from the response text. A WebException is turned into a failed result in one of
 * three ways: HandelRegException reads "error" and "error_description" keys, HandelWebException
 * reads a "message" key, and the registration and password calls collect model-state messages
 * through DeserializeRegError. File uploads use ExtendedWebClient so that the timeout and
 * write-stream buffering can be set for each request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using BrimeMex.Models;
using BrimeMex.Models.APIResults;
using BrimeMex.Models.Interfaces;
using BrimeMex.Services;

namespace BrimeMex
{
    /// <summary>
    /// Keeps no state except the base address, so one instance can serve every call. Request paths
    /// are joined onto the address by plain string concatenation, with no slash handling.
    /// </summary>
    public class BackUpApi : IBackUpApi
    {
        /// <summary>
        /// Base address that every request URL starts with.
        /// </summary>
        private readonly string _azurePath;

        public BackUpApi(string path)
        {
            _azurePath = path;
        }

        /// <summary>
        /// Returns "ok" only for a 200 response. Any other outcome is thrown as a plain Exception
        /// whose message says whether the service or the network is at fault, as decided by
        /// CheckForInternetConnection.
        /// </summary>
        public string Ping()
        {
            var request = WebRequest.Create(_azurePath + "api/apiAccount/ping");
            request.Method = "GET";


            try
            {
                // GetResponse throws for error statuses, so the non-OK branch below is reached
                // only for a success status other than 200, such as 204.
                using (var response = request.GetResponse() as HttpWebResponse)
                {
                    if (response != null && response.StatusCode == HttpStatusCode.OK)
                    {
                        return "ok";
                    }
                    else if (CheckForInternetConnection())
                    {
                        throw new Exception("Cloud services Unavailable");
                    }
                    else
                    {
                        throw new Exception("Network connection Unavailable");
                    }
                }
            }
            catch (Exception)
            {
                // The exceptions thrown inside the try also land here, so the connectivity check
                // can run twice and the message is chosen again from the second check.
                if (CheckForInternetConnection())
                {
                    throw new Exception("Cloud services Unavailable");
                }
                else
                {
                    throw new Exception("Network connection Unavailable");
                }

            }
        }


        /// <summary>
        /// Returns true as soon as a read stream to an external public site opens, without reading
        /// any content. Any exception, including a timeout, gives false. The method is static, so
        /// it can be used without an instance.
        /// </summary>
        public static bool CheckForInternetConnection()
        {

            try
            {
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                {
                    return true;
                }

            }
            catch
            {
                return false;
            }
        }



        public void SyncImages(string token, Guid facilityGuid, string imageRelPath)
        {
            // The service is given this client, so its calls use the same base address.
            var syncService = new SyncService(this);
            syncService.UpdateImages(token, facilityGuid, imageRelPath);
        }

        public int SyncMdbs(string token, IEnumerable<Facility> facilities, string imageRelPath)
        {
            // The returned count is passed through unchanged from SyncService.UpdateFiles.
            var syncService = new SyncService(this, facilities);
            var count = syncService.UpdateFiles(token, imageRelPath);
            return count;
        }

        /// <summary>
        /// Password-grant token request sent as a form body. Failures go through
        /// HandelRegException, which reads the "error" and "error_description" keys.
        /// </summary>
        public BackUpApiResult<TokenResult> GetToken(string userName, string password)
        {
            var request = WebRequest.Create(_azurePath + "token");
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // Both values are escaped, so a password such as "a&b" is sent as "a%26b" and cannot
            // split the form into extra fields. A null value is sent as empty.
            var data = string.Format("username={0}&password={1}&grant_type=password",
                Uri.EscapeDataString(userName ?? ""), Uri.EscapeDataString(password ?? ""));

            try
            {
                return SendRequest<TokenResult>(request, data);
            }
            catch (WebException ex)
            {
                return HandelRegException<TokenResult>(ex);
            }

        }

        public BackUpApiResult<CloudFacilityResult> GetCloudFacilities(IEnumerable<string> localFacilities, string token)
        {
            var request = WebRequest.Create(this._azurePath + "api/ApiAccount/GetCloudOnlyFacilities");
            request.ContentType = "application/json";
            request.Method = "POST";

            try
            {
                // The local names go in the body as a JSON array, and the bearer token goes in the
                // Authorization header.
                return SendRequest<CloudFacilityResult>(request, JsonConvert.SerializeObject(localFacilities), token);
            }
            catch (WebException ex)
            {
                return HandelWebException<CloudFacilityResult>(ex);
            }

        }

        public BackUpApiResult<BoolResult> CheckFacilityName(string name, Guid facilityGuid, string token)
        {

            // The name is escaped for the query. The GUID is formatted with its default hyphenated
            // text. The empty string body still makes SendRequest write a zero-length body, which
            // a POST needs.
            var request = WebRequest.Create(this._azurePath + string.Format("api/ApiFacility/CheckFacilityName?name={0}&facilityGuid={1}", Uri.EscapeDataString(name), facilityGuid));
            request.Method = "POST";

            try
            {
                return SendRequest<BoolResult>(request, "", token);
            }
            catch (WebException ex)
            {
                return HandelWebException<BoolResult>(ex);
            }

        }

        /// <summary>
        /// Same call as the overload above, without the facility GUID in the query.
        /// </summary>
        public BackUpApiResult<BoolResult> CheckFacilityName(string name, string token)
        {

            var request = WebRequest.Create(this._azurePath + "api/ApiFacility/CheckFacilityName?name=" + Uri.EscapeDataString(name));
            request.Method = "POST";

            try
            {
                return SendRequest<BoolResult>(request, "", token);
            }
            catch (WebException ex)
            {
                return HandelWebException<BoolResult>(ex);
            }

        }

        public BackUpApiResult<UserInfo> GetRoles(string token)
        {
            var request = WebRequest.Create(this._azurePath + "api/ApiAccount/UserInfo");
            request.Method = "GET";

            try
            {
                // A null body means SendRequest writes no request stream and leaves ContentLength
                // unset, as a GET requires.
                return SendRequest<UserInfo>(request, null, token);
            }
            catch (WebException ex)
            {
                return HandelWebException<UserInfo>(ex);
            }

        }

        public BackUpApiResult<BackUpListResult> GetAllBackups(string token)
        {
            var request = WebRequest.Create(_azurePath + "api/BlobStorage/GetBlobListAll");
            request.Method = "GET";

            try
            {

                var result = SendRequest<BackUpListResult>(request, null, token);

                return result;
            }
            catch (WebException ex)
            {
                return HandelWebException<BackUpListResult>(ex);
            }
        }

        public BackUpApiResult<TenantImageResult> GetTenantImages(IEnumerable<Guid> facilityGuid, string token)
        {
            var request = WebRequest.Create(_azurePath + "api/TenatImage/GetImages");
            request.Method = "POST";
            request.ContentType = "application/json";


            try
            {
                // The GUID list is sent as a JSON array body.
                return SendRequest<TenantImageResult>(request, JsonConvert.SerializeObject(facilityGuid), token);
            }
            catch (WebException ex)
            {
                return HandelWebException<TenantImageResult>(ex);
            }

        }

        public BackUpApiResult<BackUpListResult> GetFacilityBackups(Guid facilityGuid, string token)
        {

            var request = WebRequest.Create(_azurePath + "api/BlobStorage/GetFacilityBlobs?facilityGuid=" + facilityGuid);
            request.Method = "GET";

            try
            {
                return SendRequest<BackUpListResult>(request, null, token);

            }
            catch (WebException ex)
            {
                return HandelWebException<BackUpListResult>(ex);
            }

        }

        /// <summary>
        /// Does not use SendRequest, because the response is binary: the raw bytes go into
        /// Result.BackUp instead of being parsed through Populate.
        /// </summary>
        public BackUpApiResult<BackUpBlobApiResult> GetBlob(string token, string location, Guid facilityGuid)
        {

            var request = WebRequest.Create($"{_azurePath}api/BlobStorage/GetBlob?blobName={Uri.EscapeDataString(location)}&facilityGuid={facilityGuid}");
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            try
            {
                if (!string.IsNullOrEmpty(token))
                {
                    AddAuthHeader(request, token);
                }

                var data = "";
                var postBytes = Encoding.UTF8.GetBytes(data);
                // An empty body is still written with ContentLength 0, so the POST goes out
                // complete before the response is read.
                request.ContentLength = postBytes.Length;
                var stream = request.GetRequestStream();
                stream.Write(postBytes, 0, postBytes.Length);
                stream.Close();
                string responceData = "";

                using (var response = request.GetResponse() as HttpWebResponse)
                {
                    BackUpApiResult<BackUpBlobApiResult> backUpApiResult;
                    // Error statuses throw before this point, so false here means a success status
                    // other than 200.
                    if (response != null && response.StatusCode == HttpStatusCode.OK)
                        backUpApiResult = new BackUpApiResult<BackUpBlobApiResult>(true);
                    else
                        backUpApiResult = new BackUpApiResult<BackUpBlobApiResult>(false);
                    BackUpBlobApiResult result = new BackUpBlobApiResult();

                    result = new BackUpBlobApiResult();



                    using (var receiveStream = response.GetResponseStream())
                    {
                        using (var ms = new MemoryStream())
                        {
                            // Reads in chunks of up to 1024 bytes until Read returns 0. For a
                            // 2500-byte body, reads of 1024, 1024 and 452 bytes are followed by a
                            // read of 0, which ends the loop; writing those 0 bytes adds nothing.
                            var read = 0;
                            do
                            {
                                var buffer = new byte[1024];
                                read = receiveStream.Read(buffer, 0, 1024);
                                ms.Write(buffer, 0, read);
                            } while (receiveStream.CanRead && read > 0);
                            result.BackUp = ms.ToArray();
                        }
                    }


                    backUpApiResult.Result = result;
                    return backUpApiResult;
                }
            }
            catch (WebException ex)
            {
                return HandelWebException<BackUpBlobApiResult>(ex);
            }
        }

        public BackUpApiResult<WebApiErrorResult> AddFacility(Facility facility, string token)
        {
            var request = WebRequest.Create(_azurePath + "api/apifacility/CreateFacility");
            request.Method = "POST";
            request.ContentType = "application/json";

            try
            {
                // The whole Facility object is serialized to JSON as the body.
                return SendRequest<WebApiErrorResult>(request, JsonConvert.SerializeObject(facility), token);
            }
            catch (WebException ex)
            {
                return HandelWebException<WebApiErrorResult>(ex);
            }



        }

        public BackUpApiResult<WebApiErrorResult> UpdateFacility(Facility facility, string token)
        {
            var request = WebRequest.Create(_azurePath + "api/apifacility/UpdateFacility");
            request.Method = "POST";
            request.ContentType = "application/json";

            try
            {
                return SendRequest<WebApiErrorResult>(request, JsonConvert.SerializeObject(facility), token);
            }
            catch (WebException ex)
            {
                return HandelWebException<WebApiErrorResult>(ex);
            }



        }

        public BackUpApiResult<WebApiErrorResult> AddUserFacility(Guid facilityGuid, string token)
        {
            var request = WebRequest.Create(_azurePath + "api/ApiAccount/UserFacility");
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            try
            {

                // The body is the GUID's text alone, with no field name, even though the content
                // type is form-encoded.
                return SendRequest<WebApiErrorResult>(request, facilityGuid.ToString(), token);
            }
            catch (WebException ex)
            {
                return HandelWebException<WebApiErrorResult>(ex);
            }
        }

        public BackUpApiResult<ManagerListResult> GetInstallerManagers(string token)
        {
            var request = WebRequest.Create(_azurePath + "api/ApiAccount/InstallerManagers");
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            try
            {

                return SendRequest<ManagerListResult>(request, "", token);
            }
            catch (WebException ex)
            {
                return HandelWebException<ManagerListResult>(ex);
            }

        }

        public BackUpApiResult<WebApiErrorResult> DeleteManager(string managerId, string token)
        {
            // managerId is appended to the query as given, with no escaping.
            var request = WebRequest.Create(_azurePath + "api/ApiAccount/DeleteManager?managerId=" + managerId);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            try
            {

                return SendRequest<WebApiErrorResult>(request, "", token);
            }
            catch (WebException ex)
            {
                return HandelWebException<WebApiErrorResult>(ex);
            }
        }

        public BackUpApiResult<WebApiErrorResult> DeleteFacility(string facilityGuid, string token)
        {
            // facilityGuid is a string here and is appended without escaping or format checks.
            var request = WebRequest.Create(_azurePath + "api/apifacility/DeleteFacility?facilityGuid=" + facilityGuid);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            try
            {

                return SendRequest<WebApiErrorResult>(request, "", token);
            }
            catch (WebException ex)
            {
                return HandelWebException<WebApiErrorResult>(ex);
            }
        }

        public BackUpApiResult<StringResult> GetInstallerEmailByFacility(Guid facilityGuid)
        {
            var request = WebRequest.Create(_azurePath + "api/ApiAccount/GetInstallerEmail?facilityGuid=" + facilityGuid);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            try
            {
                // No token is passed, so SendRequest adds no Authorization header.
                return SendRequest<StringResult>(request, "");
            }
            catch (WebException ex)
            {
                return HandelWebException<StringResult>(ex);
            }
        }

        public BackUpApiResult<WebApiErrorResult> DeleteInstaller(string token)
        {
            var apiRequest = $"{_azurePath}api/ApiAccount/DeleteInstaller";

            var request = WebRequest.Create(apiRequest);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            try
            {

                return SendRequest<WebApiErrorResult>(request, "", token);
            }
            catch (WebException ex)
            {
                // This call and UpdateUserLock report failures in the token error shape through
                // HandelRegException, not through HandelWebException.
                return HandelRegException<WebApiErrorResult>(ex);
            }
        }

        public BackUpApiResult<StringResult> GetInstallerCode(string token)
        {
            var request = WebRequest.Create(_azurePath + "api/ApiAccount/GetInstallerCode");
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            try
            {

                return SendRequest<StringResult>(request, "", token);
            }
            catch (WebException ex)
            {
                return HandelWebException<StringResult>(ex);
            }
        }

        public BackUpApiResult<WebApiErrorResult> UpdateUserLock(string token, bool lockEnabled, Guid facilityId)
        {
            // bool.ToString gives "True" or "False", and the GUIDs use their default hyphenated
            // text.
            var apiRequest = $"{_azurePath}api/ApiAccount/UpdateUserLock?lockEnabled={lockEnabled.ToString()}&facilityId={facilityId.ToString()}";

            var request = WebRequest.Create(apiRequest);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            try
            {

                return SendRequest<WebApiErrorResult>(request, "", token);
            }
            catch (WebException ex)
            {
                return HandelRegException<WebApiErrorResult>(ex);
            }
        }

        public BackUpApiResult<RegistrationResult> RegisterInstaller(RegistrationModel model)
        {
            // All three registration calls share Register and differ only in path; only
            // RegisterManager sends a token.
            return Register(model, "/api/ApiAccount/RegisterInstaller");
        }

        public BackUpApiResult<RegistrationResult> ResetInstaller(RegistrationModel model)
        {
            return Register(model, "/api/ApiAccount/ResetInstaller");
        }

        public BackUpApiResult<RegistrationResult> RegisterManager(RegistrationModel model, string token)
        {
            return Register(model, "/api/ApiAccount/RegisterManager", token);
        }

        /// <summary>
        /// No token is sent, so a password reset can be requested before signing in.
        /// </summary>
        public BackUpApiResult<WebApiErrorResult> RequestPasswordReset(string emailAddress)
        {
            var apiRequest = $"{_azurePath}api/ApiAccount/RequestPasswordReset?emailAddress={Uri.EscapeDataString(emailAddress)}";

            var request = WebRequest.Create(apiRequest);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";


            try
            {
                return SendRequest<WebApiErrorResult>(request, "");
            }
            catch (WebException ex)
            {
                var apiResult = new BackUpApiResult<WebApiErrorResult>(false);

                // With no response, the exception message comes back here. That text is not JSON,
                // so the dictionary is empty and both error fields stay null.
                var result = GetErrorResponse(ex);

                // An empty body, or one that is not a JSON object, reads as no values.
                var dict = DeserializeErrorBody(result) ?? new Dictionary<string, string>();
                if (dict.ContainsKey("error_description"))
                {
                    // A body with "error_description" is already in the token error shape, so it
                    // is parsed by key instead of by position; the body is read already.
                    apiResult.error_description = dict["error_description"];
                    apiResult.error = dict.ContainsKey("error") ? dict["error"] : "error";
                    return apiResult;
                }

                // This relies on the order of the JSON properties: the first value is taken as the
                // description and the second as the error code; a missing value is left null.
                apiResult.error_description = dict.Values.ElementAtOrDefault(0);
                apiResult.error = dict.Values.ElementAtOrDefault(1);

                return apiResult;
            }
        }

        public BackUpApiResult<RegistrationResult> PasswordReset(ResetPasswordBindingModel model)
        {
            var apiRequest = $"{_azurePath}api/ApiAccount/ResetPassword";

            var request = WebRequest.Create(apiRequest);
            request.Method = "POST";
            request.ContentType = "application/json";



            try
            {
                // An empty token means no Authorization header. Failures are reported as a list of
                // messages in Result.ErrorList, not in the error fields.
                return SendRequest<RegistrationResult>(request, JsonConvert.SerializeObject(model), "");
            }
            catch (WebException ex)
            {
                var apiResult = new BackUpApiResult<RegistrationResult>(false);
                var result = GetErrorResponse(ex);

                apiResult.Result = new RegistrationResult();
                apiResult.Result.ErrorList = DeserializeRegError(result);

                return apiResult;
            }
        }

        public BackUpApiResult<RegistrationResult> ResetUsernamePassword(ResetUsernamePasswordBindingModel model, string token)
        {
            var apiRequest = $"{_azurePath}api/ApiAccount/ResetUsernamePassword";

            var request = WebRequest.Create(apiRequest);
            request.Method = "POST";
            request.ContentType = "application/json";
            // The header is added here, before the try, and SendRequest is then given an empty
            // token so that it does not add a second Authorization header.
            AddAuthHeader(request, token);


            try
            {
                return SendRequest<RegistrationResult>(request, JsonConvert.SerializeObject(model), "");
            }
            catch (WebException ex)
            {
                var apiResult = new BackUpApiResult<RegistrationResult>(false);
                var result = GetErrorResponse(ex);

                apiResult.Result = new RegistrationResult();
                apiResult.Result.ErrorList = DeserializeRegError(result);

                return apiResult;
            }
        }

        /// <summary>
        /// Posts the registration form and discards the response body. On success the result
        /// carries no Result object. On failure Result.ErrorList holds the messages parsed from the
        /// error body.
        /// </summary>
        public BackUpApiResult<RegistrationResult> Register(RegistrationModel model, string requestPath, string token = null)
        {
            var request = WebRequest.Create(_azurePath + requestPath);
            request.Method = "POST";
            if (!string.IsNullOrEmpty(token))
            {
                AddAuthHeader(request, token);
            }


            // Email and both password fields are escaped, and a null becomes empty. InstallerCode
            // is inserted unescaped, using its own ToString text.
            var data = "" +
                       $@"Email={Uri.EscapeDataString(model.Email ?? "")}&" +
                       $@"Password={Uri.EscapeDataString(model.Password ?? "")}&" +
                       $@"ConfirmPassword={Uri.EscapeDataString(model.ConfirmPassword ?? "")}&" +
                       $@"InstallerCode={model.InstallerCode}";

            var dataBytes = Encoding.UTF8.GetBytes(data);
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = dataBytes.Length;


            try
            {
                var stream = request.GetRequestStream();
                stream.Write(dataBytes, 0, dataBytes.Length);
                stream.Close();

                // The response is closed unread, so any status that GetResponse does not throw for
                // counts as success.
                request.GetResponse().Close();
            }
            catch (WebException ex)
            {
                var apiResult = new BackUpApiResult<RegistrationResult>(false);
                var result = GetErrorResponse(ex);

                apiResult.Result = new RegistrationResult();
                apiResult.Result.ErrorList = DeserializeRegError(result);

                return apiResult;
            }


            return new BackUpApiResult<RegistrationResult>(true);
        }

        public void AddImage(FileInfo image, Guid facilityGuid, string token)
        {
            // Uploads one image file with WebClient.UploadFile. Exceptions are not caught and
            // reach the caller.
            using (var client = new ExtendedWebClient())
            {
                // -1 means no timeout, and turning buffering off streams the file instead of
                // holding the whole upload in memory.
                client.Timeout = -1;
                client.AllowWriteStreamBuffering = false;

                client.Headers.Add("Authorization", $"Bearer {token}");

                // The culture-formatted modification date goes into the query unescaped.
                var request = _azurePath + $"api/TenatImage/Post?modDate={image.LastWriteTime}&facilityGuid={facilityGuid}&fileName={Uri.EscapeDataString(image.Name)}";
                client.UploadFile(new Uri(request), image.FullName);
            }
        }

        public BackUpApiResult<WebApiErrorResult> AddImages(IEnumerable<TenantImage> images, string token)
        {
            var request = WebRequest.Create(_azurePath + $"api/TenatImage/UploadImages");
            request.Method = "POST";
            request.ContentType = "application/json";

            try
            {
                // The image list is sent as JSON. Failures are read in the token error shape by
                // HandelRegException.
                return SendRequest<WebApiErrorResult>(request, JsonConvert.SerializeObject(images), token);
            }
            catch (WebException ex)
            {
                return HandelRegException<WebApiErrorResult>(ex);
            }

        }

        /// <summary>
        /// Streams the backup file to blob storage. A non-null response is read as one BackUpBlobs
        /// in JSON and wrapped in a one-element list, so callers get the same shape as the listing
        /// calls.
        /// </summary>
        public BackUpApiResult<BackUpListResult> SaveBackUp(string token, Guid facilityGuid, string filePath)
        {
            using (var client = new ExtendedWebClient())
            {

                client.Timeout = -1;
                client.AllowWriteStreamBuffering = false;

                client.Headers.Add("Authorization", $"Bearer {token}");

                // Unlike most paths here, this one starts with a slash, so it is joined to the
                // base address exactly as written.
                var request = _azurePath + $"/api/BlobStorage?facilityGuid={facilityGuid}";

                try
                {
                    var result = client.UploadFile(request, filePath);
                    var siteResult = new BackUpApiResult<BackUpListResult>(true);
                    if (result != null)
                    {
                        string results = Encoding.UTF8.GetString(result);
                        var obj = JsonConvert.DeserializeObject<BackUpBlobs>(results);
                        siteResult.Result = new BackUpListResult() { BackUps = new List<BackUpBlobs>() { obj } };
                    }

                    return siteResult;

                }
                catch (Exception ex)
                {

                    var apiResult = new BackUpApiResult<BackUpListResult>(false);
                    apiResult.error_description = ex.Message;

                    return apiResult;
                }
            }
        }
        /// <summary>
        /// Shared send step. A bearer header is added only for a non-empty token. A null body skips
        /// the request stream, while "" writes a zero-length one. Error statuses throw
        /// WebException, which each caller turns into a failed result. Result is set only for a
        /// non-empty response, so an empty 200 response gives success with a null Result.
        /// </summary>
        private BackUpApiResult<T> SendRequest<T>(WebRequest request, string data, string token = "") where T : IResult, new()
        {
            if (!string.IsNullOrEmpty(token))
            {
                AddAuthHeader(request, token);
            }

            if (data != null)
            {
                var dataBytes = Encoding.UTF8.GetBytes(data);
                request.ContentLength = dataBytes.Length;
                var stream = request.GetRequestStream();
                stream.Write(dataBytes, 0, dataBytes.Length);
                stream.Close();
            }

            string result = "";

            using (var response = request.GetResponse() as HttpWebResponse)
            {
                var stream = response.GetResponseStream();

                if (stream != null)
                {
                    var reader = new StreamReader(stream);
                    result = reader.ReadToEnd();
                }

                BackUpApiResult<T> backUpApiResult;
                // GetResponse throws for error statuses, so false here can come only from a
                // success status other than 200.
                if (response.StatusCode == HttpStatusCode.OK)
                    backUpApiResult = new BackUpApiResult<T>(true);
                else
                    backUpApiResult = new BackUpApiResult<T>(false);

                if (result != string.Empty)
                {
                    T vars;
                    vars = default(T);
                    // T must have a parameterless constructor, and it parses the raw text itself
                    // in Populate.
                    vars = new T();
                    vars.Populate(result);
                    backUpApiResult.Result = vars;
                }

                return backUpApiResult;
            }
        }

        /// <summary>
        /// Only a protocol error, where the server answered with an error status, fills the error
        /// fields. A timeout or a name-resolution failure gives a failed result with both fields
        /// null. A 500 status gets fixed text without reading the body. Any other status has its
        /// body parsed, and missing keys are filled with their own names: a body of
        /// {"error":"invalid_grant"} gives error "invalid_grant" and error_description
        /// "error_description".
        /// </summary>
        private BackUpApiResult<T> HandelRegException<T>(WebException exception)
        {
            var backUpApiResult = new BackUpApiResult<T>(false);
            if (exception.Status == WebExceptionStatus.ProtocolError)
            {
                var response = exception.Response as HttpWebResponse;
                if (response.StatusCode == HttpStatusCode.InternalServerError)
                {
                    backUpApiResult.error_description = "Cloud Service Error";
                    backUpApiResult.error = "Cloud Service Error";
                }
                else
                {
                    var result = GetErrorResponse(exception);

                    var dict = DeserializeErrorBody(result) ?? new Dictionary<string, string>();

                    backUpApiResult.error_description = dict.ContainsKey("error_description")
                        ? dict["error_description"]
                        : "error_description";

                    backUpApiResult.error = dict.ContainsKey("error") ? dict["error"] : "error";
                }
            }

            return backUpApiResult;
        }

        /// <summary>
        /// Only error_description is set, and error stays null. Dictionary lookups are
        /// case-sensitive, so only a key spelled exactly "message" is used, and any other JSON
        /// object gives "error".
        /// </summary>
        private BackUpApiResult<T> HandelWebException<T>(WebException exception)
        {
            var backUpApiResult = new BackUpApiResult<T>(false);

            var result = GetErrorResponse(exception);

            // A body that is empty, or not a JSON object of string values, such as the message
            // given when no response came, falls back to the exception message.
            var dict = DeserializeErrorBody(result);
            if (dict == null)
            {
                backUpApiResult.error_description = exception.Message;
            }
            else
            {
                backUpApiResult.error_description = dict.ContainsKey("message")
                        ? dict["message"]
                        : "error";
            }


            return backUpApiResult;
        }


        /// <summary>
        /// Returns the exception message when no response arrived, the body text when one did, and
        /// an empty string when the response has no stream. The response is disposed after reading,
        /// so each exception's body can be read only once.
        /// </summary>
        private string GetErrorResponse(WebException e)
        {

            var result = string.Empty;
            if (e.Response == null)
            {
                return e.Message;
            }

            var resp = e.Response;
            using (resp)
            {
                using (var stream = resp.GetResponseStream())
                {
                    if (stream != null)
                    {
                        using (var reader = new StreamReader(stream))
                        {
                            result = reader.ReadToEnd();
                        }
                    }


                }
            }
            return result;
        }
        /// <summary>
        /// Turns an error body into a list of messages for RegistrationResult.ErrorList. The list
        /// comes from ModelState when it is present, and from Message otherwise.
        /// </summary>
        private IEnumerable<string> DeserializeRegError(string result)
        {

            var errorList = new List<string>();
            // An empty body deserializes to null and yields an empty error list, so a failed
            // result can carry no messages. Text that is not JSON, such as the message given when
            // no response came, is the one message.
            RegistrationResult errorResult;
            try
            {
                errorResult = JsonConvert.DeserializeObject<RegistrationResult>(result);
            }
            catch (JsonException)
            {
                errorResult = new RegistrationResult { Message = result };
            }
            if (errorResult != null)
            {
                if (errorResult.ModelState != null)
                {
                    foreach (var key in errorResult.ModelState.Keys)
                    {
                        // Only the first message for each key is kept: a ModelState of
                        // {"Password":["too short","needs a digit"]} adds just "too short".
                        errorList.Add(errorResult.ModelState[key][0]);
                    }
                }
                else
                {
                    errorList.Add(errorResult.Message);
                }
            }
            return errorList;
        }
        /// <summary>
        /// Returns null for text that fails to parse as a flat JSON object of strings, and null for
        /// an empty string, so every caller must handle null.
        /// </summary>
        private static Dictionary<string, string> DeserializeErrorBody(string result)
        {
            try
            {
                return JsonConvert.DeserializeObject<Dictionary<string, string>>(result);
            }
            catch (JsonException)
            {
                return null;
            }
        }
        private static void AddAuthHeader(WebRequest webRequest, string token)
        {
            // The token is sent with the "Bearer " prefix, the same form the upload calls set on
            // their WebClient headers.
            webRequest.Headers.Add("Authorization", $"Bearer {token}");

        }






    }

    /// <summary>
    /// WebClient has no timeout or buffering settings, so this subclass applies both to each
    /// request it creates by overriding GetWebRequest.
    /// </summary>
    public class ExtendedWebClient : WebClient
    {
        public int Timeout { get; set; }
        public bool AllowWriteStreamBuffering { get; set; }
        protected override WebRequest GetWebRequest(Uri address)
        {
            var result = base.GetWebRequest(address);
            if (result != null)
            {
                // Milliseconds. The uploads set -1, which means no timeout.
                result.Timeout = Timeout;


                var webRequest = result as HttpWebRequest;
                if (webRequest != null)
                {
                    // Only HttpWebRequest has the buffering setting, so other request types get
                    // only the timeout.
                    webRequest.AllowWriteStreamBuffering = AllowWriteStreamBuffering;
                }
            }
            return result;
        }

        public ExtendedWebClient()
        {
            // 100000 ms is 100 seconds. AllowWriteStreamBuffering is not set here, so it starts
            // false and a new client streams its uploads unless told otherwise.
            this.Timeout = 100000;
        }
    }



}
