/*
 * Checks the client's helper classes with plain in-memory inputs. These cover how
 * UIMTools.FormatTimeStr turns a date text into eight digits, how UserInfoExt names the shift and
 * crew from a user's codes, and how HashTableReadTest dumps and looks up values in a server result
 * made of an ArrayList of Hashtables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Core.RallaNex.Client.UIM;
using Core.RallaNex.Client.UIM.tools;
using CoreFS.SA06;
using Xunit;

namespace UIM.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void FormatTimeStrKeepsTheDateAsEightDigits()
        {
            // The date part is kept without its dashes, and the time part is dropped.
            Assert.Equal("20261205", UIMTools.FormatTimeStr("2026-12-05 08:30:00"));
        }

        [Fact]
        public void FormatTimeStrPadsEachPartAndNeedsThreeParts()
        {
            // Each part is zero-padded: "26" becomes "0026", "1" becomes "01" and "5" becomes
            // "05". Null gives "", and a text with only two parts throws IndexOutOfRangeException.
            Assert.Equal("00260105", UIMTools.FormatTimeStr("26-1-5"));
            Assert.Equal("", UIMTools.FormatTimeStr(null));
            Assert.Throws<IndexOutOfRangeException>(() => UIMTools.FormatTimeStr("2026-12"));
        }

        [Fact]
        public void UserInfoExtNamesTheShiftAndTheCrew()
        {
            // With the codes "2" and "3", the two names come out as 中 and 丙.
            CoreUserInfo user = new CoreUserInfo("tester", "2", "3");
            Assert.Equal("中", UserInfoExt.Get_UserOrder(user));
            Assert.Equal("丙", UserInfoExt.Get_UserGroup(user));
        }

        [Fact]
        public void UserInfoExtGivesEmptyForNoUserOrAnUnknownCode()
        {
            Assert.Equal("", UserInfoExt.Get_UserOrder(null));
            Assert.Equal("", UserInfoExt.Get_UserGroup(null));
            // Codes that match no name, here "00" and "5", give "" rather than throwing.
            CoreUserInfo user = new CoreUserInfo("tester", "00", "5");
            Assert.Equal("", UserInfoExt.Get_UserOrder(user));
            Assert.Equal("", UserInfoExt.Get_UserGroup(user));
        }

        [Fact]
        public void HashTableReadTestListsAndReadsAServerResult()
        {
            Hashtable row = new Hashtable { { "AREA_NAME", "3号库" } };
            ArrayList list = new ArrayList { row };
            // The dump gives a "level0: count:N" header, then "index:type" for each item, then
            // each key on its own line with its value indented by four spaces, every line ending
            // in \n.
            Assert.Equal("level0: count:1\n0:System.Collections.Hashtable\nAREA_NAME\n    3号库\n", HashTableReadTest.WhatinIt(list));
            Assert.Same(row, HashTableReadTest.GetHastabinArray(list, 0));
            Assert.Equal("3号库", HashTableReadTest.GetValueinHasTab(row, "AREA_NAME"));
            List<string> keys = new List<string> { "old" };
            // GetKeys replaces the list's contents instead of appending to them, so "old" is gone.
            Assert.True(HashTableReadTest.GetKeys(row, keys));
            Assert.Equal(new[] { "AREA_NAME" }, keys);
        }

        [Fact]
        public void HashTableReadTestHandlesWrongInput()
        {
            ArrayList list = new ArrayList { new Hashtable() };
            // A Hashtable passed where a list is expected comes back as text beginning "error!"
            // with the cast exception; WhatinIt does not throw.
            Assert.StartsWith("error!\nSystem.InvalidCastException", HashTableReadTest.WhatinIt(new Hashtable()));
            // The exception message includes "(-1)" for input that is not a list, and "(0)" when
            // index 1 is asked of a one-item list. GetHastabinArrayNoEx gives null instead of
            // throwing.
            Assert.Contains("(-1)", Assert.Throws<Exception>(() => HashTableReadTest.GetHastabinArray(new Hashtable(), 0)).Message);
            Assert.Contains("(0)", Assert.Throws<Exception>(() => HashTableReadTest.GetHastabinArray(list, 1)).Message);
            Assert.Null(HashTableReadTest.GetHastabinArrayNoEx(list, -1));

            // A value held as an inner Hashtable under "value" is unwrapped by GetValueinHasTab,
            // and the dump prints the inner key on its own line. A missing key gives null.
            Hashtable nested = new Hashtable { { "AREA_NO", new Hashtable { { "value", "03" } } } };
            Assert.Equal("level0: count:1\n0:System.Collections.Hashtable\nAREA_NO\nvalue\n    03\n", HashTableReadTest.WhatinIt(new ArrayList { nested }));
            Assert.Equal("03", HashTableReadTest.GetValueinHasTab(nested, "AREA_NO"));
            Assert.Null(HashTableReadTest.GetValueinHasTab(nested, "AREA_NAME"));
        }
    }
}
