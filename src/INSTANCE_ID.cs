// Row ids of the instance table (Resources/MB/Instance.txt)
public enum INSTANCE_ID
{
    INSTANCE_JINKUANG = 1,
}
