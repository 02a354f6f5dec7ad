/*
 * Represents one remote path as a lazily loaded cache: file metadata is fetched from the IGokuai
 * API the first time JsonObject is read, and child entries are built on the first read of Children
 * by paging through the file list. Name, LastModified and IsFile all read that cached JSON, so
 * whichever is read first makes a blocking network call. Refresh discards both caches and reloads
 * them at once.
 */
using System;
using System.Collections.Generic;
using Ralbezo.DeviceUtility;
using Spring.Json;
using SolbeRo.Social.Gokuai.Api;

namespace SolbeRo
{
    public class Entry//缓存类
    {
        private IGokuai m_api;
        private string m_path = String.Empty;
        private JsonObject m_jsonObject;
        private List<Entry> m_children;

        public Entry(string path,IGokuai api)
        {
            m_path = path;
            m_api = api;
        }

        public string Path
        {
            get
            {
                return m_path;
            }
        }

        public string Name
        {
            get
            {
                return JsonObject.GetValue<string>("filename");
            }
        }

        public DateTime LastModified
        {
            get
            {
                return DeviceHelper.ConvertFromUnixTimestamp(JsonObject.GetValue<int>("last_dateline"));
            }
        }

        public JsonObject JsonObject//API以json形式返回数据，这里存储返回数据
        {
            get
            {
                if (m_jsonObject == null && !String.IsNullOrEmpty(Path))
                {
                    try
                    {
                        m_jsonObject = m_api.GetFileInfoSync(Path).Result;
                    }
                    catch (Exception)
                    {
                        // Any failure to fetch info is treated as a missing path: the folder is
                        // created remotely, the code waits for that, and then fetches info again;
                        // a second failure propagates to the caller.
                        m_api.CreateFolderSync(Path).Wait();//如果云端没有则创建一个并且获取之
                        m_jsonObject = m_api.GetFileInfoSync(Path).Result;
                    }
                    
                }
                return m_jsonObject;
            }
        }

        public bool IsFile
        {
            get
            {
                // An empty path counts as a directory without any JSON lookup, so Children can
                // still list it.
                if (String.IsNullOrEmpty(Path))
                {
                    return false;
                }

                return JsonObject.GetValue<int>("dir") == 0;
            }
        }

        public void Refresh()//立即更新内存中的json数据集
        {
            m_children = null;
            // Children is reloaded before m_jsonObject is cleared, so its IsFile check still uses
            // the previously cached metadata.
            var test = Children;
            m_jsonObject = null;
            var json = this.JsonObject;
        }

        public List<Entry> Children//取得子项，用于遍历自早路径下的内容
        {
            get
            {
                if (m_children == null && !IsFile)
                {
                    m_children = new List<Entry>();

                    var offset = 0;
                    JsonObject jo = null;
                    // Pages until the API returns an empty list; if it returns 100 items, then 37,
                    // then none, offsets 0, 100 and 137 are requested and 137 children are added.
                    while ((jo = m_api.GetFileListSync(offset, m_path).Result).GetValue<List<JsonValue>>("list").Count != 0)
                    {
                        var list = jo.GetValue<List<JsonValue>>("list");

                        foreach (JsonObject e in list)
                        {
                            m_children.Add(new Entry(e.GetValue<string>("fullpath"), m_api));
                        }

                        offset += jo.GetValue<List<JsonValue>>("list").Count;
                    }
                }

                return m_children;
            }
        }
    }
}
