/*
 * Gives services the SQLite connection from the IDB registered with the app's service provider,
 * and application resources looked up as strings.
 */
using SQLite;
using AS.Utils;
using Newtonsoft.Json;
using AS.Model;
using System.Windows;
using Microsoft.Extensions.DependencyInjection;

namespace AS.Service.Impl
{
    public class BaseService
    {

        protected SQLiteConnection GetDB()
        {
            return App.ServiceProvider.GetService<IDB>().GetDB();
        }

        protected string FindResource(string DictKey) {
            return App.Current.FindResource(DictKey).ToString();
        }

    }

}
