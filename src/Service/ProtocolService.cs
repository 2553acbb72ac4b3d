/*
 * Declares protocol management: counting, format validation, per-user listing, lookup, creation,
 * saving, deletion with steps, save-as copies, import, favorites and filtered search.
 */
using AS.Model;
using SQLite;
using System.Collections.Generic;

namespace AS.Service
{
    internal interface IProtocolService
    {
        void Init();

        int Count();

        bool CheckProtocolFormat(Protocol newProtocol);

        List<Protocol> All(int userId);

        /// <summary>
        /// isFormatLabware defaults to true, so callers passing only an id request the
        /// formatted-labware variant.
        /// </summary>
        Protocol GetProtocolById(int protocolId, bool isFormatLabware = true);

        Protocol Create(User user, string name, int cartridge, int prePackaged, string elutionTubeInfo, string reagentTubeInfo, string sampleTubeInfo, int reagentVolume, int sampleVolume, string remark);

        /// <summary>
        /// existProtocol tells the save whether newProtocol is already stored.
        /// </summary>
        Protocol SaveProtocol(User user, Protocol newProtocol, bool existProtocol);

        /// <summary>
        /// Removes the listed protocols together with their steps on behalf of the given user.
        /// </summary>
        void DeleteProtocolAndStepsByIds(User user, List<int> protocolIds);

        /// <summary>
        /// importProtocol is optional and defaults to null; it is absent for a plain copy of
        /// protocolId under protocolName.
        /// </summary>
        Protocol SaveAsProtocol(User user, int protocolId, string protocolName, Protocol importProtocol = null);

        void ImportProtocol(List<int> protocolIdList, User user);

        Protocol Favorites(int protocolId, int favorites);

        /// <summary>
        /// Dates arrive as strings; collation and order are passed through as sort options.
        /// </summary>
        List<Protocol> Search(string group, string protocolName, string creatorName, string startDate, string endingDate, string collation, int order);
    }
}
