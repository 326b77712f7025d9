/*
 * Serializable data holders for word counting: WordInfo keeps totals, a connection string, a table
 * name, start, end and keyword patterns, and a per-word dictionary of WordStat counts for words,
 * keywords and repeats.
 */
using System;
using System.Collections.Generic;

namespace WordLib
{
    [Serializable]
    public class WordInfo
    {
        //总词数
        public int WordAllNumber
        {
            get;
            set;
        }

        //总关键词数
        public int KeywordAllNumber
        {
            get;
            set;
        }

        //数据库字符串
        public string ConnectionString
        {
            get;
            set;
        }

        //表名
        public string TN
        {
            get;
            set;
        }

        //存储词统计信息的容器
        public Dictionary<string, WordStat> DicWordNumber
        {
            // Has no initializer, so it stays null until a caller assigns a dictionary.
            get;
            set;
        }

        //词起始字符
        public string StartPattern
        {
            get;
            set;
        }
        //词终止字符
        public string EndPattern
        {
            get;
            set;
        }

        //关键词正则表达式
        public string KeywordPattern
        {
            get;
            set;
        }
    }


    /// <summary>
    /// Marked serializable as well, so WordStat values inside DicWordNumber can serialize along
    /// with WordInfo.
    /// </summary>
    [Serializable]
    public class WordStat
    {
        //词数目
        public int WordNumber
        {
            get;
            set;
        }
        //关键词数目
        public int KeywordNumber
        {
            get;
            set;
        }

        //重复数目
        public int RepeatNumber
        {
            get;
            set;
        }
    }
}
