/*
 * Sends multipart form POST requests with HTTP basic authentication and exposes each one as a cold
 * observable. Exec builds the request from three sources: the fixed API fields, the service ID and
 * the public properties of a caller object. An optional callback can then edit the request before
 * it is sent asynchronously. A 301 reply is resent through ExecFallback to the Location URL with
 * the same fields. Both paths end in HandleResponse, which turns HTTP status and transport status
 * into either OnNext and OnCompleted or OnError.
 */
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Linq;
using System.Net.Security;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace SELSATO.MELMEBEX.ZALRITIX.Lilac
{
    public class LilacCore
    {
        private String User { get; set; }
        private String Password { get; set; }
        private String BaseUrl = "";
        /// <summary>
        /// An anonymous object whose public properties are read by reflection and sent as form
        /// fields on every request. It stays empty with the parameterless constructor.
        /// </summary>
        private Object FixApiParam = new { };

        public String ServiceID { get; set; } = "";
        private bool SelfSignEnabler = true;

        /// <summary>
        /// BaseUrl, User, Password and AppicationID are read from the dynamic param at runtime, so
        /// a member that param lacks fails during binding rather than at compile time.
        /// </summary>
        public LilacCore(dynamic param)
        {
            BaseUrl = param.BaseUrl;
            User = param.User;
            Password = param.Password;
            this.FixApiParam = new
            {
                applicationId = param.AppicationID,
                apiversion = "2.0"
            };
        }

        public LilacCore()
        {
        }

        public IObservable<IRestResponse> Exec(String funcName, Object param, Action<RestRequest> action = null)
        {
            // Nothing is sent until subscription, and each subscription builds and sends a new
            // request. Because Disposable.Empty is returned, unsubscribing does not cancel a
            // request already started.
            return Observable.Create<IRestResponse>(s =>
            {
                try
                {
                    var client = new RestClient(BaseUrl);
                    // Automatic redirects are off, so a 301 reaches the callback below and can be
                    // resent as a POST with all fields through ExecFallback.
                    client.FollowRedirects = false;
                    client.Authenticator = new HttpBasicAuthenticator(User, Password);

                    var request = new RestRequest(funcName, Method.POST);
                    request.AddHeader("content-type", "multipart/form-data");

                    // Example: with fixed fields applicationId "A" and apiversion "2.0" and param
                    // new { id = 5 }, the form carries the applicationId, apiversion, service_id
                    // and id fields.
                    this.FixApiParam.GetType().GetProperties().ToList().ForEach(prop =>
                    {
                        request.AddParameter(prop.Name, prop.GetValue(this.FixApiParam, null));
                    });
                    request.AddParameter("service_id", this.ServiceID);

                    if (param != null)
                    {
                        param.GetType().GetProperties().ToList().ForEach(prop =>
                        {
                            request.AddParameter(prop.Name, prop.GetValue(param, null));
                        });
                    }
                    request.RequestFormat = DataFormat.None;
                    request.AlwaysMultipartFormData = true;

                    // The callback runs after all form fields are added, so it can attach files or
                    // further parameters to the finished request.
                    action?.Invoke(request);

                    client.ExecuteAsync(request, (res, ah) =>
                    {
                        // Only 301 takes the fallback path. Other redirect codes such as 302 go to
                        // HandleResponse and fail its OK check.
                        if (res.StatusCode == System.Net.HttpStatusCode.MovedPermanently)
                        {
                            try
                            {
                                // First throws if no Location header is present; that and an unusable
                                // location are reported to the observer through OnError.
                                var locationUri = (res.Headers.First(r => r.Name == "Location")?.Value as String);
                                // The fallback reuses the same param and action, and its response
                                // goes straight to HandleResponse. A second redirect is therefore
                                // reported as a status error instead of being followed.
                                ExecFallback(locationUri, param, action, (res2, ah2) =>
                                {
                                    HandleResponse(s, res2);
                                });
                            }
                            catch (Exception ex)
                            {
                                s.OnError(ex);
                            }

                        }
                        else
                        {
                            HandleResponse(s, res);
                        }

                    }, Method.POST);
                }
                catch (Exception e)
                {
                    // Exceptions raised while building or starting the request reach the
                    // subscriber through OnError instead of being thrown from Subscribe.
                    s.OnError(e);
                }
                return Disposable.Empty;
            });
        }

        /// <summary>
        /// The status check comes first, so any code other than 200 becomes an error even when
        /// transport completed. Only a 200 with Completed status yields one OnNext followed by
        /// OnCompleted.
        /// </summary>
        void HandleResponse(IObserver<IRestResponse> s, IRestResponse res)
        {
            if (res.StatusCode != System.Net.HttpStatusCode.OK)
            {
                s.OnError(new Exception("StatusCode Error: " + res.StatusCode + " / Message: " + res.ErrorMessage));
                return;
            }

            switch (res.ResponseStatus)
            {
                case ResponseStatus.Completed:
                    s.OnNext(res);
                    s.OnCompleted();
                    break;
                case ResponseStatus.TimedOut:
                    s.OnError(new Exception(ResponseStatus.TimedOut.ToString()));
                    break;
                case ResponseStatus.Aborted:
                    s.OnError(new Exception(ResponseStatus.Aborted.ToString()));
                    break;
                case ResponseStatus.Error:
                    s.OnError(new Exception(res.ErrorMessage, res.ErrorException));
                    break;
                // None is handled like Error, forwarding whatever error message and inner
                // exception the response carries.
                case ResponseStatus.None:
                    s.OnError(new Exception(res.ErrorMessage, res.ErrorException));
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the same request against the redirect URL with an empty resource path and
        /// returns the async handle. Results arrive through callback rather than an observable, so
        /// the caller routes them itself.
        /// </summary>
        private RestRequestAsyncHandle ExecFallback(string url, object param, Action<RestRequest> action, Action<IRestResponse, RestRequestAsyncHandle> callback)
        {
            var client = new RestClient(url);
            client.FollowRedirects = false;
            client.Authenticator = new HttpBasicAuthenticator(User, Password);

            var request = new RestRequest("", Method.POST);
            request.AddHeader("content-type", "multipart/form-data");

            this.FixApiParam.GetType().GetProperties().ToList().ForEach(prop =>
            {
                request.AddParameter(prop.Name, prop.GetValue(this.FixApiParam, null));
            });
            request.AddParameter("service_id", this.ServiceID);

            if (param != null)
            {
                param.GetType().GetProperties().ToList().ForEach(prop =>
                {
                    request.AddParameter(prop.Name, prop.GetValue(param, null));
                });
            }
            request.RequestFormat = DataFormat.None;
            request.AlwaysMultipartFormData = true;

            action?.Invoke(request);
            return client.ExecuteAsync(request, callback, Method.POST);
        }
    }
}
