/*
 * Canonicalization choices numbered 1 to 3, so the zero default matches no named member.
 */
namespace ActiveUp.Net.Security;

public enum CanonicalizationAlgorithm
{
    NoFws = 1,
    Simple,
    Other
}
