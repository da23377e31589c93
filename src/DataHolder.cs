/*
 * Holds process-wide static state: a shared list of sentences and a running count of sentences
 * checked, both writable from anywhere.
 */
using MahApps.Metro.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using FontAwesome.WPF;

namespace Website_Plagiarism_Checker
{
    public static class DataHolder
    {
        public static List<String> SentancesCache = new List<String>();
        public static int SentancesChecked = 0;
    }

}
