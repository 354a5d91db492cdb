/*
 * Fetches a template preview as raw bytes by posting a template archive through the shared Exec
 * pipeline and passing on the body of the successful response. It is built with the parameterless
 * base constructor, so the base URL is empty and no fixed API fields are sent.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using RestSharp;

namespace SELSATO.MELMEBEX.ZALRITIX.Lilac
{
    class LilacApiDummy : LilacCore, ILilacApi
    {
        /// <summary>
        /// Uses the base constructor that takes no connection settings.
        /// </summary>
        public LilacApiDummy() : base() { }

        public IObservable<byte[]> GetTemplatePreview(Object param, string templateZip)
        {
            return Observable.Create<byte[]>(r =>
            {
                base.Exec("/news/images/160623/ehagakimaru_icon.png", param, req =>
                {
                    // The archive path is attached as multipart field "file" after Exec has added
                    // every form parameter.
                    req.AddFile("file", templateZip);
                }).Subscribe(s =>
                {
                    r.OnNext(s.RawBytes);
                    r.OnCompleted();
                }, e =>
                {
                    r.OnError(e);
                }, () =>
                {
                    r.OnCompleted();
                });
                return Disposable.Empty;
            });
        }
    }
}
