/*
 * Collection contract that accepts a flag either as an IFlag object or by its name.
 */
namespace ActiveUp.Net.Mail;

public interface IFlagCollection
{
    void Add(IFlag flag);

    void Add(string flagName);
}
