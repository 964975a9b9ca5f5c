/// <summary>
/// Encodes the passwords kept in himconf.cfg; the encoding is butil1's encode64/decode64.
/// </summary>
public class EncDec
{
    public string Encode(string text)
    {
        return new butil1().encode64(text);
    }
    public string Decode(string text)
    {
        return new butil1().decode64(text);
    }
}
