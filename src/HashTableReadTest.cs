/*
 * Turns loosely typed results, an ArrayList whose elements are Hashtables that may nest further
 * Hashtables, into readable text, or picks out one row or one value. WhatinIt lists each element's
 * runtime type, then Keys recurses through the element's nested tables. GetHastabinArray and
 * GetHastabinArrayNoEx fetch the Hashtable at an index: the first rethrows failures with their
 * reason, the second returns null. GetValueinHasTab reads one key and keeps descending while the
 * value is a Hashtable. GetKeys copies a table's keys into a caller's list.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Core.RallaNex.Client.UIM
{
    /// <summary>
    /// hashtable读取测试类（只是用来砸）
    /// </summary>
    static class HashTableReadTest
    {
        /// <param name="obj">传入收集的arraylist</param>
        public static string WhatinIt(System.Object obj)
        {
            string str;
            Exception ex;
            try
            {
                // The runtime type's full name is compared as a string, so only an exact ArrayList
                // matches, not a subclass; a null obj throws here and lands in the catch.
                str = obj.GetType().ToString();
                if (str != "System.Collections.ArrayList")
                {
                    //致命的错误
                    ex = new Exception("类型不符！");
                }
                else
                {
                    // For an ArrayList the type name is dropped so the report starts at the level0
                    // line; any other type fails the cast below, and the catch replaces the text.
                    str = null;
                }
                ArrayList list = (ArrayList)obj;
                // Concatenating onto a null string yields just the new text.
                str += "level0: count:" + list.Count.ToString() + "\n";
                
                for (int i = 0; i < list.Count; i++)//层0循环读取
                {
                
                    // Each element goes to Keys, which casts it to Hashtable, so a single
                    // non-Hashtable element turns the whole result into error text.
                    str += i.ToString() + ":" + list[i].GetType().ToString() + "\n";
                    //转换类型就好读了
                    
                    str += Keys(list[i]);
                }

                return str;
            }
            catch(Exception exc)
            {                
                // Any exception throws away the partial report and returns only the error
                // description.
                str = "error!\n" + exc.ToString()+"\n";
                return str;
            }
        }

        // 输出hashtable的内的key
        private static string Keys(System.Object obj)
        {
            // Keys of nested tables follow their parent key with no extra indent, and only leaf
            // values get four spaces, e.g. {a:1, b:{c:2}} gives "a\n    1\nb\nc\n    2\n"
            // (Hashtable order is not insertion order).
            Hashtable hashv = (Hashtable)obj;
            // An empty table returns null, which adds nothing to the caller's text.
            string str=null;
            foreach (DictionaryEntry de in hashv)
            {
                //值为hashtable 迭代
                str += de.Key.ToString()+"\n";
                if (de.Value.GetType().ToString() == "System.Collections.Hashtable")
                {
                    str+= Keys(de.Value);
                }
                else//不是hash
                {
                    str+="    "+de.Value.ToString()+"\n";
                }
            }
            return str;
        }

        /// <summary>
        ///  读取一个array中指定序列的值为hastable的值
        /// </summary>
        /// <param name="obj">传入sql返回的array</param>
        /// <param name="i">要读几层</param>
        /// <returns>i层级hastab</returns>
        public static Hashtable GetHastabinArray(System.Object obj, int i)
        {
            Hashtable outputhas;
            try
            {
                if (obj.GetType().ToString() == "System.Collections.ArrayList")
                {
                    ArrayList list = (ArrayList)obj;
                    // An index outside 0..Count-1 throws. The catch below passes it on with its
                    // reason.
                    if (i >= list.Count || i < 0)
                    {
                        // "(0)" marks an index outside 0..Count-1, and "(-1)" marks input that is
                        // not an ArrayList.
                        Exception ex = new Exception("(0)");
                        //序列溢出错误
                        throw ex;
                    }
                    object hastbin= list[i];//得到层级
                    // An element that is not a Hashtable fails the cast and is passed on too.
                    outputhas = (Hashtable)hastbin;
                    return outputhas;

                }
                else
                {
                    Exception ex = new Exception("(-1)");
                    //非ArrayList错误
                    throw ex;
                }
            }
            catch(Exception exc)
            {
                // The caller gets a new Exception whose message is "error" plus the full text of
                // the caught one, codes included; that exception is not attached as
                // InnerException.
                string str = "error" + exc.ToString();
                Exception outexc = new Exception(str);
                throw outexc;
            }
        }
        /// <summary>
        /// 转换函数-不考虑异常
        /// </summary>
        /// <param name="obj">传入sql返回的array</param>
        /// <param name="i">要读几层</param>
        /// <returns>i层级hastab</returns>
        public static Hashtable GetHastabinArrayNoEx(System.Object obj, int i)
        {
            Hashtable outputhas;
            try
            {
                // Out-of-range indexes, non-ArrayList input and any exception, such as a failed
                // cast, all end in null.
                if (obj.GetType().ToString() == "System.Collections.ArrayList"&&obj!=null)
                {
                    ArrayList list = (ArrayList)obj;
                    if (i >= list.Count || i < 0)
                    {
                        return null;
                    }
                    object hastbin = list[i];//得到层级
                    outputhas = (Hashtable)hastbin;
                    return outputhas;

                }
                else
                {
                    return null;
                }
            }
            catch(Exception exc)
            {
                string str = "error:" + exc.ToString();
                Exception outexc = new Exception(str);
            }
            return null;
        }
        /// <summary>
        /// 获取hastable内指定hashtable值 String型
        /// 剔除异常值
        /// </summary>
        /// <param name="hastab">caster_recv_pack转换输出的hashtable</param>
        /// <param name="keyname">索引的key（一级）  建议名在casterpack里去</param>
        public static Object GetValueinHasTab(Hashtable hastab, string keyname)
        {
            object outmes;
            Exception exc;
            try
            {
                // Starting from null makes a missing key return null.
                outmes = null;
                if (keyname == null)//不指定key名时 遍历
                {
                    // With no key, only the first entry in enumeration order is used (break), and
                    // nested tables are followed to their first entry in the same way; an empty
                    // table gives null.
                    foreach (DictionaryEntry de in hastab)
                    {
                        outmes = de.Value;
                        if (outmes.GetType().ToString() == "System.Collections.Hashtable")
                        {
                            outmes = GetValueinHasTab((Hashtable)outmes,null);
                        }
                        break;
                    }
                }
                else if (hastab.Contains(keyname))
                {
                    outmes = hastab[keyname];
                    //剔除异常值
                    if (outmes.GetType().ToString() == "System.Collections.Hashtable")
                    {
                        outmes = GetValueinHasTab((Hashtable)outmes, null);
                    }
                }
                else
                {
                    exc = new Exception("0");//无错误
                }
                return outmes;
                
            }
            catch (Exception ex)
            {
                // Any failure, such as a null table or a null value whose GetType throws, ends in
                // returning null.
                string str = "error in GetValueinHasTab:error code" + ex.ToString();
                Exception exc1 = new Exception(str);
            }
            return null;

        }

        /// <summary>
        /// 获取hashtable内的key
        /// 不检查是否异常
        /// </summary>
        public static bool GetKeys(Hashtable hastab, List<string> output)
        {
            try
            {
                // Clearing first leaves only this table's keys; on failure it returns false, and
                // output may already be cleared.
                output.Clear();
                foreach (DictionaryEntry de in hastab)
                {
                    output.Add(de.Key.ToString());
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


    }
}
