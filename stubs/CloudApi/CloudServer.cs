// Stand-in for the maker's cloud web API (accounts, facilities, managers, backups and tenant
// images) that 005_BrimeMex's BackUpApi calls: a small HTTP server on loopback that keeps in
// memory what it is sent.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudApi
{
    /// <summary>
    /// Serves the routes BackUpApi uses under one prefix (e.g. "http://127.0.0.1:5080/"). Routes are
    /// matched case-insensitively and leading slashes are ignored, since some calls send "//api/...".
    /// </summary>
    public class CloudServer
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();

        private readonly List<Account> _accounts = new List<Account>();
        private readonly Dictionary<string, Account> _tokens = new Dictionary<string, Account>();
        private readonly List<CloudFacility> _facilities = new List<CloudFacility>();
        private readonly List<Blob> _blobs = new List<Blob>();
        private int _nextBlobId = 1;

        public CloudServer(string prefix)
        {
            Prefix = prefix.EndsWith("/") ? prefix : prefix + "/";
            _listener.Prefixes.Add(Prefix);
        }

        public string Prefix { get; private set; }

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
            _listener.Close();
        }

        /// <summary>
        /// The reset code last issued for the address; a real service would e-mail it.
        /// </summary>
        public string GetResetToken(string emailAddress)
        {
            lock (_lock)
            {
                var account = FindAccount(emailAddress);
                return account == null ? null : account.ResetGuid;
            }
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var reply = new Reply();
            try
            {
                var raw = context.Request.RawUrl ?? "";
                var queryAt = raw.IndexOf('?');
                var path = (queryAt < 0 ? raw : raw.Substring(0, queryAt)).TrimStart('/').TrimEnd('/').ToLowerInvariant();
                var query = HttpUtility.ParseQueryString(queryAt < 0 ? "" : raw.Substring(queryAt + 1));
                byte[] body;
                using (var ms = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(ms);
                    body = ms.ToArray();
                }
                var request = new Request
                {
                    Path = path,
                    Query = query,
                    Body = body,
                    ContentType = context.Request.ContentType ?? "",
                    Authorization = context.Request.Headers["Authorization"]
                };
                lock (_lock)
                {
                    reply = Route(request);
                }
            }
            catch (Exception ex)
            {
                reply = Reply.Json(500, new JObject { ["message"] = ex.Message });
            }
            try
            {
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                context.Response.ContentLength64 = reply.Body.Length;
                context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception)
            {
                // The client went away; nothing to tell it.
            }
        }

        private Reply Route(Request r)
        {
            switch (r.Path)
            {
                case "api/apiaccount/ping":
                    return Reply.Empty(200);
                case "token":
                    return Token(r);
                case "api/apiaccount/registerinstaller":
                    return RegisterInstaller(r);
                case "api/apiaccount/resetinstaller":
                    return ResetInstaller(r);
                case "api/apiaccount/requestpasswordreset":
                    return RequestPasswordReset(r);
                case "api/apiaccount/resetpassword":
                    return ResetPassword(r);
                case "api/apiaccount/getinstalleremail":
                    return GetInstallerEmail(r);
            }

            var user = Authorize(r);
            if (user == null)
            {
                return Reply.Json(401, new JObject { ["message"] = "Authorization has been denied for this request." });
            }
            var owner = user.Role == "Installer" ? user : FindAccountById(user.OwnerId);
            switch (r.Path)
            {
                case "api/apiaccount/userinfo":
                    return Reply.Json(200, new JObject
                    {
                        ["roles"] = new JArray(user.Role),
                        ["facilityIds"] = new JArray(VisibleFacilities(user).Select(f => f.FacilityId).ToArray())
                    });
                case "api/apiaccount/registermanager":
                    return RegisterManager(r, user);
                case "api/apiaccount/installermanagers":
                    return Reply.Json(200, new JArray(_accounts.Where(a => a.Role == "Manager" && a.OwnerId == owner.Id)
                        .Select(a => new JObject { ["EmailAddress"] = a.Email, ["ManagerId"] = a.Id, ["Password"] = null, ["ConfirmPassword"] = null })));
                case "api/apiaccount/deletemanager":
                    _accounts.RemoveAll(a => a.Role == "Manager" && a.OwnerId == owner.Id && a.Id == r.Query.Get("managerId"));
                    return Reply.Empty(200);
                case "api/apiaccount/deleteinstaller":
                    _accounts.RemoveAll(a => a == user || (a.Role == "Manager" && a.OwnerId == user.Id));
                    _facilities.RemoveAll(f => f.OwnerId == user.Id);
                    return Reply.Empty(200);
                case "api/apiaccount/getinstallercode":
                    return Reply.Json(200, new JObject { ["result"] = owner.InstallerCode });
                case "api/apiaccount/resetusernamepassword":
                    return ResetUsernamePassword(r, user);
                case "api/apiaccount/updateuserlock":
                    return UpdateUserLock(r, user);
                case "api/apiaccount/getcloudonlyfacilities":
                    var known = JsonConvert.DeserializeObject<List<string>>(Encoding.UTF8.GetString(r.Body)) ?? new List<string>();
                    return Reply.Json(200, new JArray(VisibleFacilities(user)
                        .Where(f => !known.Contains(f.FacilityId, StringComparer.OrdinalIgnoreCase)).Select(ToJson)));
                case "api/apifacility/checkfacilityname":
                    var name = r.Query.Get("name");
                    var except = r.Query.Get("facilityGuid");
                    var inUse = _facilities.Any(f => f.OwnerId == owner.Id && string.Equals(f.FacilityName, name, StringComparison.OrdinalIgnoreCase)
                        && !string.Equals(f.FacilityId, except, StringComparison.OrdinalIgnoreCase));
                    return Reply.Json(200, new JObject { ["result"] = inUse.ToString() });
                case "api/apifacility/createfacility":
                case "api/apifacility/updatefacility":
                    return SaveFacility(r, owner);
                case "api/apifacility/deletefacility":
                    var guid = r.Query.Get("facilityGuid");
                    _facilities.RemoveAll(f => f.OwnerId == owner.Id && string.Equals(f.FacilityId, guid, StringComparison.OrdinalIgnoreCase));
                    _blobs.RemoveAll(b => string.Equals(b.FacilityGuid.ToString(), guid, StringComparison.OrdinalIgnoreCase));
                    return Reply.Empty(200);
                case "api/blobstorage":
                    return Upload(r, user, 1);
                case "api/blobstorage/getbloblistall":
                    var mine = VisibleFacilities(user).Select(f => f.FacilityId.ToLowerInvariant()).ToList();
                    return BlobList(_blobs.Where(b => mine.Contains(b.FacilityGuid.ToString())));
                case "api/blobstorage/getfacilityblobs":
                    return BlobList(_blobs.Where(b => b.FacilityGuid.ToString() == r.Query.Get("facilityGuid") && CanSee(user, b.FacilityGuid)));
                case "api/blobstorage/getblob":
                    return GetBlob(r, user);
                case "api/tenatimage/getimages":
                    var guids = JsonConvert.DeserializeObject<List<Guid>>(Encoding.UTF8.GetString(r.Body)) ?? new List<Guid>();
                    return Reply.Json(200, new JArray(_blobs.Where(b => b.BackupType == 2 && guids.Contains(b.FacilityGuid) && CanSee(user, b.FacilityGuid))
                        .Select(b => new JObject { ["Id"] = b.BackUpBlobId, ["Location"] = b.Location, ["FileName"] = b.BlobName, ["BackupDate"] = b.BackUpDate, ["FacilityGuid"] = b.FacilityGuid })));
                case "api/tenatimage/post":
                    return Upload(r, user, 2);
            }
            return Reply.Json(404, new JObject { ["message"] = "No HTTP resource was found that matches the request URI." });
        }

        private Reply Token(Request r)
        {
            var form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(r.Body));
            var account = FindAccount(form.Get("username"));
            if (form.Get("grant_type") != "password" || account == null || account.Password != form.Get("password"))
            {
                return Reply.Json(400, new JObject { ["error"] = "invalid_grant", ["error_description"] = "The user name or password is incorrect." });
            }
            var token = Guid.NewGuid().ToString("N");
            _tokens[token] = account;
            return Reply.Json(200, new JObject { ["access_token"] = token });
        }

        private Reply RegisterInstaller(Request r)
        {
            var form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(r.Body));
            var errors = CheckRegistration(form.Get("Email"), form.Get("Password"), form.Get("ConfirmPassword"), true);
            if (errors.Count > 0)
            {
                return RegistrationError(errors);
            }
            _accounts.Add(new Account { Email = form.Get("Email"), Password = form.Get("Password"), Role = "Installer", InstallerCode = form.Get("InstallerCode") });
            return Reply.Empty(200);
        }

        /// <summary>
        /// An administrator who forgot the sign-in e-mail proves the account with its code and sets a
        /// new e-mail and password.
        /// </summary>
        private Reply ResetInstaller(Request r)
        {
            var form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(r.Body));
            var account = _accounts.FirstOrDefault(a => a.Role == "Installer" && string.Equals(a.InstallerCode, form.Get("InstallerCode"), StringComparison.OrdinalIgnoreCase));
            var errors = CheckRegistration(form.Get("Email"), form.Get("Password"), form.Get("ConfirmPassword"), account == null || !string.Equals(account.Email, form.Get("Email"), StringComparison.OrdinalIgnoreCase));
            if (account == null)
            {
                errors["model.InstallerCode"] = new[] { "No Administrator has this code." };
            }
            if (errors.Count > 0)
            {
                return RegistrationError(errors);
            }
            account.Email = form.Get("Email");
            account.Password = form.Get("Password");
            return Reply.Empty(200);
        }

        private Reply RegisterManager(Request r, Account user)
        {
            var form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(r.Body));
            var errors = CheckRegistration(form.Get("Email"), form.Get("Password"), form.Get("ConfirmPassword"), true);
            if (errors.Count > 0)
            {
                return RegistrationError(errors);
            }
            _accounts.Add(new Account { Email = form.Get("Email"), Password = form.Get("Password"), Role = "Manager", OwnerId = user.Id });
            return Reply.Empty(200);
        }

        private Dictionary<string, string[]> CheckRegistration(string email, string password, string confirmPassword, bool emailMustBeFree)
        {
            var errors = new Dictionary<string, string[]>();
            if (emailMustBeFree && FindAccount(email) != null)
            {
                errors["model.Email"] = new[] { "Name " + email + " is already taken." };
            }
            if (password != confirmPassword)
            {
                errors["model.ConfirmPassword"] = new[] { "The password and confirmation password do not match." };
            }
            return errors;
        }

        private Reply RequestPasswordReset(Request r)
        {
            var account = FindAccount(r.Query.Get("emailAddress"));
            if (account == null)
            {
                // BackUpApi takes the first value as the description and the second as the error.
                return Reply.Json(400, new JObject { ["Message"] = "The request is invalid.", ["error"] = "No account uses this e-mail address." });
            }
            account.ResetGuid = Guid.NewGuid().ToString();
            return Reply.Empty(200);
        }

        private Reply ResetPassword(Request r)
        {
            var model = JObject.Parse(Encoding.UTF8.GetString(r.Body));
            var resetGuid = (string)model["ResetGuid"];
            var account = _accounts.FirstOrDefault(a => a.ResetGuid != null && string.Equals(a.ResetGuid, resetGuid, StringComparison.OrdinalIgnoreCase));
            var errors = account == null
                ? new Dictionary<string, string[]> { { "model.ResetGuid", new[] { "The verification code is not valid." } } }
                : CheckRegistration(account.Email, (string)model["NewPassword"], (string)model["ConfirmPassword"], false);
            if (errors.Count > 0)
            {
                return RegistrationError(errors);
            }
            account.Password = (string)model["NewPassword"];
            account.ResetGuid = null;
            return Reply.Empty(200);
        }

        private Reply ResetUsernamePassword(Request r, Account user)
        {
            var model = JObject.Parse(Encoding.UTF8.GetString(r.Body));
            var email = (string)model["NewUsername"];
            var errors = CheckRegistration(email, (string)model["NewPassword"], (string)model["ConfirmPassword"], !string.Equals(email, user.Email, StringComparison.OrdinalIgnoreCase));
            if (errors.Count > 0)
            {
                return RegistrationError(errors);
            }
            user.Email = email;
            user.Password = (string)model["NewPassword"];
            return Reply.Empty(200);
        }

        private Reply GetInstallerEmail(Request r)
        {
            var facility = _facilities.FirstOrDefault(f => string.Equals(f.FacilityId, r.Query.Get("facilityGuid"), StringComparison.OrdinalIgnoreCase));
            var owner = facility == null ? null : FindAccountById(facility.OwnerId);
            if (owner == null)
            {
                return Reply.Json(404, new JObject { ["message"] = "No facility has this id." });
            }
            return Reply.Json(200, new JObject { ["result"] = owner.Email });
        }

        /// <summary>
        /// Service mode locks the facility for cloud users; the lock shows as the facility's Offline
        /// flag.
        /// </summary>
        private Reply UpdateUserLock(Request r, Account user)
        {
            foreach (var facility in VisibleFacilities(user).Where(f => f.FacilityId == r.Query.Get("facilityId")))
            {
                facility.Offline = string.Equals(r.Query.Get("lockEnabled"), "True", StringComparison.OrdinalIgnoreCase);
            }
            return Reply.Empty(200);
        }

        /// <summary>
        /// Creates the facility, or updates it when the id is already stored.
        /// </summary>
        private Reply SaveFacility(Request r, Account owner)
        {
            var json = JObject.Parse(Encoding.UTF8.GetString(r.Body));
            var id = ((string)json["FacilityId"]).ToLowerInvariant();
            var existing = _facilities.FirstOrDefault(f => f.FacilityId == id);
            if (existing != null && existing.OwnerId != owner.Id)
            {
                return Reply.Json(400, new JObject { ["message"] = "No facility has this id." });
            }
            var facility = existing ?? new CloudFacility { FacilityId = id, OwnerId = owner.Id };
            facility.FacilityName = (string)json["FacilityName"];
            facility.DatabasePath = (string)json["DatabasePath"];
            facility.ManagerId = (string)json["ManagerId"];
            facility.Address = json["Address"] as JObject ?? new JObject();
            facility.Phone = json["Phone"] as JObject ?? new JObject();
            var managers = json["ManagerFacility"] as JArray;
            facility.ManagerIds = managers == null ? new List<string>() : managers.Select(m => (string)m["ManagerId"]).Where(m => m != null).ToList();
            if (existing == null)
            {
                _facilities.Add(facility);
            }
            return Reply.Empty(200);
        }

        /// <summary>
        /// Stores a multipart upload (part "file"): a database backup (type 1) or a tenant image
        /// (type 2, named by the fileName query value); replies with the stored blob.
        /// </summary>
        private Reply Upload(Request r, Account user, int backupType)
        {
            Guid facilityGuid;
            Guid.TryParse(r.Query.Get("facilityGuid"), out facilityGuid);
            var facility = VisibleFacilities(user).FirstOrDefault(f => f.FacilityId.ToLowerInvariant() == facilityGuid.ToString());
            string fileName;
            var data = ReadMultipartFile(r, out fileName);
            if (facility == null || data == null)
            {
                return Reply.Json(400, new JObject { ["message"] = facility == null ? "No facility has this id." : "No file was sent." });
            }
            var blob = new Blob
            {
                BackUpBlobId = _nextBlobId++,
                BackUpDate = DateTime.UtcNow,
                FacilityGuid = facilityGuid,
                FacilityName = facility.FacilityName,
                BackupType = backupType,
                Data = data
            };
            if (backupType == 1)
            {
                blob.BackUpNumber = _blobs.Count(b => b.BackupType == 1 && b.FacilityGuid == facilityGuid) + 1;
                blob.BlobName = facilityGuid.ToString("N") + "-" + blob.BackUpNumber + "-" + fileName;
            }
            else
            {
                DateTime modDate;
                blob.BlobName = r.Query.Get("fileName") ?? fileName;
                blob.BackUpDate = DateTime.TryParse(r.Query.Get("modDate"), out modDate) ? modDate : DateTime.Now;
                _blobs.RemoveAll(b => b.BackupType == 2 && b.FacilityGuid == facilityGuid && b.BlobName == blob.BlobName);
            }
            blob.Location = blob.BlobName;
            _blobs.Add(blob);
            return Reply.Json(200, ToJson(blob));
        }

        /// <summary>
        /// Database backups only, oldest first.
        /// </summary>
        private Reply BlobList(IEnumerable<Blob> blobs)
        {
            return Reply.Json(200, new JObject { ["result"] = new JArray(blobs.Where(b => b.BackupType == 1).OrderBy(b => b.BackUpDate).ThenBy(b => b.BackUpBlobId).Select(ToJson)) });
        }

        private Reply GetBlob(Request r, Account user)
        {
            Guid facilityGuid;
            Guid.TryParse(r.Query.Get("facilityGuid"), out facilityGuid);
            var name = r.Query.Get("blobName");
            var blob = _blobs.LastOrDefault(b => b.FacilityGuid == facilityGuid && (b.BlobName == name || b.Location == name));
            if (blob == null || !CanSee(user, facilityGuid))
            {
                return Reply.Empty(404);
            }
            return new Reply { Status = 200, ContentType = "application/octet-stream", Body = blob.Data };
        }

        private static byte[] ReadMultipartFile(Request r, out string fileName)
        {
            fileName = null;
            var at = r.ContentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (at < 0)
            {
                return null;
            }
            var boundary = Encoding.ASCII.GetBytes("--" + r.ContentType.Substring(at + 9).Trim('"'));
            var start = IndexOf(r.Body, boundary, 0);
            var headerEnd = start < 0 ? -1 : IndexOf(r.Body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
            if (headerEnd < 0)
            {
                return null;
            }
            var headers = Encoding.UTF8.GetString(r.Body, start, headerEnd - start);
            var nameAt = headers.IndexOf("filename=\"", StringComparison.OrdinalIgnoreCase);
            if (nameAt >= 0)
            {
                nameAt += 10;
                fileName = Path.GetFileName(headers.Substring(nameAt, headers.IndexOf('"', nameAt) - nameAt));
            }
            var dataStart = headerEnd + 4;
            var end = IndexOf(r.Body, Encoding.ASCII.GetBytes("\r\n").Concat(boundary).ToArray(), dataStart);
            if (end < 0)
            {
                return null;
            }
            var data = new byte[end - dataStart];
            Array.Copy(r.Body, dataStart, data, 0, data.Length);
            return data;
        }

        private static int IndexOf(byte[] haystack, byte[] needle, int from)
        {
            for (var i = from; i <= haystack.Length - needle.Length; i++)
            {
                var j = 0;
                while (j < needle.Length && haystack[i + j] == needle[j])
                {
                    j++;
                }
                if (j == needle.Length)
                {
                    return i;
                }
            }
            return -1;
        }

        private Account Authorize(Request r)
        {
            var header = r.Authorization ?? "";
            Account account;
            if (!header.StartsWith("Bearer ") || !_tokens.TryGetValue(header.Substring(7), out account) || !_accounts.Contains(account))
            {
                return null;
            }
            return account;
        }

        /// <summary>
        /// An administrator sees the facilities it owns; a manager sees those it is assigned to.
        /// </summary>
        private IEnumerable<CloudFacility> VisibleFacilities(Account user)
        {
            return user.Role == "Installer"
                ? _facilities.Where(f => f.OwnerId == user.Id)
                : _facilities.Where(f => f.OwnerId == user.OwnerId && f.ManagerIds.Contains(user.Id));
        }

        private bool CanSee(Account user, Guid facilityGuid)
        {
            return VisibleFacilities(user).Any(f => f.FacilityId.ToLowerInvariant() == facilityGuid.ToString());
        }

        private Account FindAccount(string email)
        {
            return _accounts.FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase));
        }

        private Account FindAccountById(string id)
        {
            return _accounts.FirstOrDefault(a => a.Id == id);
        }

        private JObject ToJson(CloudFacility f)
        {
            return new JObject
            {
                ["FacilityId"] = f.FacilityId,
                ["FacilityName"] = f.FacilityName,
                ["DatabasePath"] = f.DatabasePath,
                ["Offline"] = f.Offline,
                ["ManagerId"] = f.ManagerId,
                ["Address"] = f.Address,
                ["Phone"] = f.Phone,
                ["BackUps"] = new JArray(_blobs.Where(b => b.BackupType == 1 && b.FacilityGuid.ToString() == f.FacilityId.ToLowerInvariant()).OrderBy(b => b.BackUpDate).Select(ToJson)),
                ["ManagerFacility"] = new JArray(_accounts.Where(a => f.ManagerIds.Contains(a.Id))
                    .Select(a => new JObject { ["EmailAddress"] = a.Email, ["ManagerId"] = a.Id, ["Password"] = null, ["ConfirmPassword"] = null }))
            };
        }

        private static JObject ToJson(Blob b)
        {
            return new JObject
            {
                ["BackUpBlobId"] = b.BackUpBlobId,
                ["BlobName"] = b.BlobName,
                ["BackUpDate"] = b.BackUpDate,
                ["BackUpNumber"] = b.BackUpNumber,
                ["FacilityGuid"] = b.FacilityGuid,
                ["FacilityName"] = b.FacilityName,
                ["Location"] = b.Location,
                ["BackupType"] = b.BackupType
            };
        }

        private static Reply RegistrationError(Dictionary<string, string[]> errors)
        {
            return Reply.Json(400, new JObject { ["Message"] = "The request is invalid.", ["ModelState"] = JObject.FromObject(errors) });
        }

        private class Request
        {
            public string Path;
            public NameValueCollection Query;
            public byte[] Body;
            public string ContentType;
            public string Authorization;
        }

        private class Reply
        {
            public int Status = 200;
            public string ContentType = "application/json";
            public byte[] Body = new byte[0];

            public static Reply Empty(int status)
            {
                return new Reply { Status = status };
            }

            public static Reply Json(int status, JToken json)
            {
                return new Reply { Status = status, Body = Encoding.UTF8.GetBytes(json.ToString(Formatting.None)) };
            }
        }

        private class Account
        {
            public string Id = Guid.NewGuid().ToString();
            public string Email;
            public string Password;
            public string Role;
            public string InstallerCode;
            public string OwnerId;
            public string ResetGuid;
        }

        private class CloudFacility
        {
            public string FacilityId;
            public string OwnerId;
            public string FacilityName;
            public string DatabasePath;
            public string ManagerId;
            public bool Offline;
            public JObject Address;
            public JObject Phone;
            public List<string> ManagerIds = new List<string>();
        }

        private class Blob
        {
            public int BackUpBlobId;
            public string BlobName;
            public DateTime BackUpDate;
            public int BackUpNumber;
            public Guid FacilityGuid;
            public string FacilityName;
            public string Location;
            public int BackupType;
            public byte[] Data;
        }
    }
}
