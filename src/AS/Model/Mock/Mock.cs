/*
 * Resolves IUserService from App.ServiceProvider and calls its Mock method to seed accounts.
 */
using AS.Service;
using Microsoft.Extensions.DependencyInjection;

namespace AS.Model.Mock
{
    class Mock
    {
        public static void Init()
        {
            //初始化账号
            App.ServiceProvider.GetService<IUserService>().Mock();
        }
    }
}
