/*
 * Base entity for the SQLite-mapped tables. It gives each row an auto-incrementing integer id and
 * integer creation and update fields, and maps each to one snake_case name that serves as both the
 * column name and the JSON key. GetColumns<T> reads the Column attributes on a type's public
 * properties by reflection and returns their names as a list.
 */
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace AS.Model
{
    public class BaseModel
    {
        /// <summary>
        /// The same id is both the SQLite primary key and the JSON "id"; AutoIncrement makes it the
        /// row's auto-incremented key.
        /// </summary>
        [PrimaryKey, AutoIncrement, Column("id"), JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [Column("created_at"), JsonProperty(PropertyName = "created_at")]
        public int CreateAt { get; set; }

        [Column("updated_at"), JsonProperty(PropertyName = "updated_at")]
        public int UpdateAt { get; set; }

        /// <summary>
        /// 取表的字段名数组
        /// </summary>
        public static List<string> GetColumns<T>()
        {
            Type t = typeof(T);
            //获取Type对象对应实体类的所有属性:GetProperties()
            PropertyInfo[] attrPropertys = t.GetProperties();
            //定义一个包含string类型的List
            List<string> columnList = new List<string>();
            // GetProperties returns inherited public properties too, so for a subclass such as
            // Step the list includes id, created_at and updated_at along with the subclass's own
            // columns.
            foreach (PropertyInfo attrProperty in attrPropertys)
            {
                //遍历属性集合，依次读出属性的自定义特性
                var attr = attrProperty.GetCustomAttribute(typeof(ColumnAttribute));
                // Properties without a Column attribute are skipped, so Ignore-marked properties
                // and plain fields never appear in the result.
                if (attr != null)
                {
                    //得到属性自定义特性中的字段名，并添加到List集合中
                    columnList.Add((attr as ColumnAttribute).Name);
                }
            }
            //返回含有自定义特性字段名的List集合
            return columnList;
        }
    }
}
