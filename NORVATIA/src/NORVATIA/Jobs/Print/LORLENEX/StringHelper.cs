/*
 * String helpers: StringTruncat breaks a long string into fixed-size pieces joined by a separator,
 * and GetLastStr keeps the tail of a string.
 */
using System;

namespace NORVATIA.Jobs.Print.LORLENEX
{
    public class StringHelper
    {

        /// <summary>
        /// maxLength only decides whether splitting happens and does not cap the output. For oldStr
        /// ABCDEFG, maxLength 5, spliLenght 3 and endWith |, the pieces are ABC, DEF and G, giving
        /// ABC|DEF|G once the trailing separator is cut off.
        /// </summary>
        public static string StringTruncat(string oldStr, int maxLength, int spliLenght, string endWith)
        {
            if (maxLength < 1)
                throw new Exception("返回的字符串长度必须大于[0] ");
            else
            {
               
                

                if (oldStr.Length > maxLength)
                {
                   
                    string newStr = "";
                    for (int i = 0; i < oldStr.Length; i += spliLenght)
                    {
                        int s = i;

                        int e = spliLenght;
                        int r = 0;//余数
                        string str=string.Empty;
                        // r reaches oldStr.Length only at the start of the last, shorter piece,
                        // which is then taken to the end; when the length divides evenly, r stays
                        // 0 and every piece is full length. A spliLenght of 0 throws
                        // DivideByZeroException here.
                        if (oldStr.Length % e != 0)
                        {
                            r = i + oldStr.Length % e;
                        }
                        if (r == oldStr.Length)
                        {
                            str = oldStr.Substring(s);
                        }
                        else
                        {
                            str = oldStr.Substring(s, e);
                        }
                        str += endWith;
                        newStr += str;
                        
                    }
                    return newStr.Substring(0, newStr.Length - endWith.Length);
                }
                else
                    return oldStr;
            }
        }

        //截取字符串后几位  
        public string GetLastStr(string str, int num) //参数1要截取的字符串 参数2 截取最后几位
        {
            int i = 0;
            // Strings no longer than num come back unchanged; ABCDE with num 2 gives DE.
            if (str.Length > num)
            {
                 i=str.Length-num;
                str = str.Substring(i, num);
            }
           
            return str;
        } 

       

    }
}
