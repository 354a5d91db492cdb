/*
 * Uploads a template zip to the lilac2 TemplatePreview endpoint through the inherited Exec call,
 * and returns the raw response body as an observable byte array.
 */
using System;
using System.IO;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using RestSharp;

namespace SELSATO.MELMEBEX.ZALRITIX.Lilac
{
    public class LilacApi : LilacCore, ILilacApi
    {
        public LilacApi(object param, string serviceID = null) : base(param) { ServiceID = serviceID; }

        public IObservable<byte[]> GetTemplatePreview(object param, string templateZip)
        {
            return Observable.Create<byte[]>(r =>
            {
                Exec("/jasmine/lilac2/sm/TemplatePreview", param, req =>
                {
                    // templateZip is passed as a file path, and the file is attached under the
                    // form field name "file".
                    req.AddFile("file", templateZip, "application/zip");
                })
                .Subscribe(s => {
                    // The observable completes after the first response, so any later values or
                    // completions from Exec have no effect.
                    r.OnNext(s.RawBytes);
                    r.OnCompleted();
                }, e => { r.OnError(e); }, () => { r.OnCompleted(); });

                return Disposable.Empty;
            });
        }
    }
}
