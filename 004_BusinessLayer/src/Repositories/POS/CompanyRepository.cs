/*
 * Loads companies by code or for a user, picks a default company, and filters the shared cached
 * companies list by visibility. The parameterless and default lookups use the shared user from
 * AppRepository.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class CompanyRepository : AppRepository
    {
        public static async Task<Response<Company>> Get(string companyCode)
        {
            return await new CompanyModel().Get(companyCode);
        }

        public static async Task<Response<Company>> GetDefault()
        {
            Response<Company> response = await new CompanyModel().Get(user);

            if (response.Error)
                return response;

            if (response.ReturnedObjectList != null && response.ReturnedObjectList.Count > 0)
            {
                // Prefers the first company flagged Default and otherwise takes the first in the
                // list. With an empty or null list, ReturnedObject stays as the model set it.
                response.ReturnedObject = response.ReturnedObjectList.Where(x => x.Default).ToList().Count > 0
                    ? response.ReturnedObjectList.FirstOrDefault(x => x.Default) : response.ReturnedObjectList[0];
            }

            return response;
        }

        public static async Task<Response<Company>> Get(User user)
        {
            return await new CompanyModel().Get(user);
        }

        public static async Task<Response<Company>> Get()
        {
            return await new CompanyModel().Get(user);
        }

        /// <summary>
        /// Works only on the shared cached companies list, keeping those whose Visible is "S". A
        /// null or empty cache gives a new empty list, never null.
        /// </summary>
        public static List<Company> GetVisibleCompanies()
        {
            if (companies != null && companies.Count > 0)
            {
                return companies.Where(x => x.Visible == "S").ToList();
            }
            else
            {
                return new List<Company>();
            }
        }
    }
}
