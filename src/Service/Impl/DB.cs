/*
 * Owns the application's single SQLite connection, opened on first use from Common.DB_PATH. It
 * creates the model tables at startup and can rebuild one table to match its model while keeping
 * the rows.
 */
using AS.Model;
using AS.Run.Exceptions;
using AS.Utils;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace AS.Service.Impl
{
    internal class DB : IDB
    {


        /// <summary>
        /// 数据库链接
        /// </summary>
        private SQLiteConnection connection;


        /// <summary>
        /// 获取数据库
        /// </summary>
        /// <returns></returns>
        public SQLiteConnection GetDB()
        {
            // The connection is opened lazily and kept on this object; every later call returns
            // the same instance.
            if (connection == null)
            {
                connection = new SQLiteConnection(Common.DB_PATH, true);//true ：DateTime 以 Ticks 存储
            }

            return connection;
        }



        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            HttpLog.Log("建表中...", true);
            // CreateTable also adds model columns that an existing table lacks, so Init can run on
            // each start.
            GetDB().CreateTable<Setting>();//系统配置表
            GetDB().CreateTable<User>();//用户表
            GetDB().CreateTable<Labware>();//工具表
            GetDB().CreateTable<Worktable>();//工作台表
            GetDB().CreateTable<Protocol>();//协议表
            GetDB().CreateTable<Step>();//step表
            GetDB().CreateTable<AS.Model.Run>();//run表
            GetDB().CreateTable<RunLog>();//runlog
            HttpLog.Log("建表 完成", true);

        }

        /// <summary>
        /// 表更新，增加字段只能在后面加，不能修改字段
        /// </summary>
        public void RefreshTable<T>()
        {

            Type type = typeof(T);
            TableAttribute attr = (TableAttribute)Attribute.GetCustomAttribute(type, typeof(TableAttribute));

            // Types without a Table attribute are left untouched.
            if (attr == null)
            {
                return;
            }

            string tableName = attr.Name;


            // Column names come from BaseModel.GetColumns and are wrapped in backticks for the
            // copy statement.
            List<string> columnsList = BaseModel.GetColumns<T>();

            for (int i = 0; i < columnsList.Count; i++)
            {
                columnsList[i] = "`" + columnsList[i] + "`";
            }
            string columnStr = string.Join(",", columnsList);


            SQLiteConnection conn = GetDB();

            int time = TimeUtil.GetUnixTime();

            // The old table gets a backup name built from its own name, _bak_ and the current Unix
            // time.
            string newTableName = string.Format("{0}_bak_{1}", tableName, time);
            // The order matters: rename, create the new table from the model, copy the listed
            // columns across, then drop the backup. Every listed column must exist in the old
            // table, or the copy fails, leaving the new table empty and the rows in the backup.
            conn.Execute("alter table " + tableName + " rename to " + newTableName);
            conn.CreateTable<T>();
            conn.Execute("insert into " + tableName + " (" + columnStr + ") select " + columnStr + " from " + newTableName);
            conn.Execute("drop table " + newTableName);

        }

    }






}
