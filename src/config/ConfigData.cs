using Thrift.Protocol;

namespace config
{
    /// <summary>
    /// One config table: the asset bundle (by its resource id in ResourceDatabase) and the asset in
    /// it that holds the table, and the map it is read into.
    /// </summary>
    public class ConfigData
    {
        private string resPath;
        private string assetName;
        private TBase map;

        public ConfigData(string resPath, string assetName, TBase map)
        {
            this.resPath = resPath;
            this.assetName = assetName;
            this.map = map;
        }

        public string ResPath
        {
            get { return resPath; }
        }

        public string AssetName
        {
            get { return assetName; }
        }

        public TBase Map
        {
            get { return map; }
        }
    }
}
