/*
 * Gives the app one shared access point to a Realm database of play records at schema version 2.
 * Each call opens a Realm with the same configuration. Reads return the records as a list, and
 * writes go through Write, which runs the caller's action in one transaction and logs and rethrows
 * any failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Realms;

namespace WristBall.Model
{
    public class DataManager
    {
        public static readonly DataManager Current = new DataManager();

        private readonly RealmConfiguration _config;

        private DataManager()
        {
            _config = new RealmConfiguration {SchemaVersion = 2};
        }

        public void Initialize()
        {
            RealmModuleInitializer.Initialize();
        }

        // 排行榜
        public List<PlayRecord> RecordList()
        {
            DLog.D($"######## database list, thread: {Thread.CurrentThread.ManagedThreadId}");
            // ToList loads every stored record at once, in whatever order Realm returns them;
            // nothing here sorts them.
            return Realm.GetInstance(_config).All<PlayRecord>().ToList();
        }

        public void InsertRecord(PlayRecord record)
        {
            try
            {
                DLog.D($"insert record: {record}, thread: {Thread.CurrentThread.ManagedThreadId}");
                // Write logs the exception and rethrows it, and this catch swallows it, so a
                // failed insert shows only in the log.
                Write(realm => realm.Add(record));
            }
            catch (Exception e)
            {
                DLog.D("write error: " + e.Message);
            }
        }

        public void Write(Action<Realm> write)
        {
            var realm = Realm.GetInstance(_config);
            try
            {
                realm.Write(() => write(realm));
            }
            catch (Exception e)
            {
                DLog.D("write error: " + e.Message);
                throw;
            }
        }

        public void ClearRecord()
        {
            Write((realm) => realm.RemoveAll<PlayRecord>());
        }
    }
}
