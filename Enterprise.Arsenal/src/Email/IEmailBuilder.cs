/*
 * Declares a builder whose single Build call returns an EmailData.
 */
using Enterprise.Arsenal.EnterpriseRegistry;

namespace Enterprise.Arsenal.Email
{
    public interface IEmailBuilder
    {
        EmailData Build();
    }
}
