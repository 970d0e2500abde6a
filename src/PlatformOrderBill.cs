/// <summary>
/// Plain data record for a platform payment order: public fields with no behaviour, each holding
/// whatever a caller assigns.
/// </summary>
public class PlatformOrderBill
{
    public string _id;
    public int create_t;
    public string pid;
    public string uid;
    public string sec;
    public string product_id;
    public string protuct_cnt;
    public int cash;
    public string channel;
    public int channel_id;
    public int type;
    public int status;
    public string cashier;
    public string extern_transaction_id;
}
