/*
 * Streams byte arrays built from a parameter object and template string.
 */
using System;

namespace SELSATO.MELMEBEX.ZALRITIX.Lilac
{
    public interface ILilacApi
    {
        IObservable<byte[]> GetTemplatePreview(
            object param,
            string templateZip
        );
    }
}  
