/*
 * Declares the data-access contract: obtain a SQLite connection, initialize storage, and refresh
 * one table per entity type.
 */
using SQLite;

namespace AS.Service
{
    internal interface IDB
    {
        SQLiteConnection GetDB();

        void Init();

        void RefreshTable<T>();
    }
}
