/*
 * Wraps HTTP calls behind interfaces: a factory builds a request from a URI string, the caller
 * sets timeout and method, and GetResponse returns a disposable response exposing headers.
 */
using System;
using System.Net;

namespace Intuit.Applications.ProSeries.Utils.HttpWeb.Interfaces
{
   public interface IHttpWebRequest
   {
      IHttpWebResponse GetResponse();

      int Timeout { set; }

      string Method { set; }
   }

   public interface IHttpWebResponse: IDisposable
   {
      WebHeaderCollection Headers{get;}
   }

   public interface IHttpWebRequestFactory
   {
      IHttpWebRequest Create(string uri);
   }
}
