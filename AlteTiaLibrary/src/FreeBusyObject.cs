/*
 * Carries the path, nickname, legacyExchangeDN and EML text of one free/busy item. Setting
 * Nickname also sets NicknameLegacyExchangeDN, whose setter filters the value through
 * PolicyHandler.charOnly with the pattern in DataFileHandler.filterRegExLegacyExchangeDN. The
 * filtered form therefore follows the last nickname assigned, unless NicknameLegacyExchangeDN is
 * set directly afterwards.
 */
using System.Management.Automation;

namespace AlteTiaLibrary
{
    public class FreeBusyObject
    {
        private string _path;
        private string _nickname;
        private string _nicknameLegacyExchangeDN;
        private string _legacyexchangedn;
        private string _strEML;

        public FreeBusyObject(string path, string nickname, string legacyexchangedn, string strEML)
        {
            Path = path;
            Nickname = nickname;
            Legacyexchangedn = legacyexchangedn;
            StrEML = strEML;
        }

        public string Path { get => _path; set => _path = value; }
        public string Nickname
        {
            get => _nickname;
            set
            {
                _nickname = value;
                NicknameLegacyExchangeDN = _nickname;
            }
        }
        public string NicknameLegacyExchangeDN
        {
            get => _nicknameLegacyExchangeDN;
            set => _nicknameLegacyExchangeDN = PolicyHandler.charOnly(value, DataFileHandler.filterRegExLegacyExchangeDN);
        }
        public string Legacyexchangedn { get => _legacyexchangedn; set => _legacyexchangedn = value; }
        public string StrEML { get => _strEML; set => _strEML = value; }

        public override string ToString()
        {
            return $"({Nickname}, {Path})";
        }
    }
}
