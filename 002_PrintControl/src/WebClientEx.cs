/*
 * Extends WebClient so that every request it builds gets this instance's Timeout, in milliseconds,
 * before WebClient sends it.
 */
using System;
using System.Net;

namespace PrintControl
{
    public class WebClientEx : WebClient
    {
         //超时时间(毫秒)   
        public int Timeout { get; set; }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var result = base.GetWebRequest(address);
            result.Timeout = this.Timeout;
            return result;
        }  
    }
}
