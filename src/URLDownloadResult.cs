/*
 * Describes the outcome of downloading one URL: an error flag and type, the HTTP code as text, the
 * body, details, the time taken, and the addresses before and after any redirect.
 */
using System;
using System.Windows;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using HtmlAgilityPack;
using System.IO.Compression;


namespace Website_Plagiarism_Checker
{
    public class URLDownloadResult
    {
        //This is the object "given back" after receving a response
        public bool error;
        public String html;
        public String httpCode;
        public String errorType;
        public String details;
        public double downloadTime;

        public string directedTo;
        public string URLBeforeRedirect;
    }
}
