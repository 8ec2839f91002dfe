/*
 * DNS header operation codes: standard, inverse and status queries, numbered 0 to 2.
 */
namespace ActiveUp.Net.Dns
{
    public enum OpCode
    {
        StandardQuery = 0,
        InverseQuery = 1,
        StatusRequest = 2
    }
}
