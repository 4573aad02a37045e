/*
 * Holds a single shared application context that owns the network data provider, the storage
 * provider, the security configuration and the signed-in account. Callers must call Initial once
 * before Current returns anything other than null. The data methods take the current account's
 * block flag and send it to the network provider as a user level: 0 when blocked, 1 otherwise. The
 * Login, Reg and LogOff flows share the IsAccountChanging flag, so only one account change runs at
 * a time. Each flow ends by swapping CurrentAccount, which raises the change events.
 */
using WELNOTIA.Data;
using WELNOTIA.Data.Entity;
using WELNOTIA.Data.Net;
using WELNOTIA.Data.Storage;
using WELNOTIA.Security;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WELNOTIA
{
    public class Context
    {
        /// <summary>
        /// Shared by Current and Initial so that concurrent first calls create one instance between
        /// them.
        /// </summary>
        private static object _syncLocker = new object();

        /// <summary>
        /// Raised after CurrentAccount is replaced. IsAccountChanging is already false when
        /// handlers run.
        /// </summary>
        public event EventHandler CurrentAccountChanged;
        /// <summary>
        /// Raised only when IsAccountChanging turns true, right after AccountChangeStateChanged.
        /// </summary>
        public event EventHandler CurrentAccountChanging;
        /// <summary>
        /// Raised on every real flip of IsAccountChanging, in either direction.
        /// </summary>
        public event EventHandler AccountChangeStateChanged;

        internal INetDataProvider NetDataProvider { get; private set; }
        internal IStorageProvider StorageProvider { get; private set; }
        internal Config SecurityConfig { get; private set; }

        private Account _currentAccount;
        /// <summary>
        /// The anonymous account used before any login and restored by LogOff.
        /// </summary>
        private Account _localAccount = new Account();
        public Account CurrentAccount
        {
            get
            {
                return _currentAccount;
            }
            // Assigning the same instance does nothing. A new account clears the changing flag
            // first, so listeners of CurrentAccountChanged see a finished change.
            private set
            {
                if (_currentAccount == value)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                _currentAccount = value;
                this.IsAccountChanging = false;

                if (this.CurrentAccountChanged != null)
                    this.CurrentAccountChanged(this, null);
            }
        }

        private bool _isAccountChanging = false;
        /// <summary>
        /// Guards Login, Reg and LogOff against overlapping runs. Setting the same value again
        /// raises no events, so the repeated false assignments in the flows' finally blocks are
        /// harmless.
        /// </summary>
        public bool IsAccountChanging
        {
            get { return _isAccountChanging; }
            private set
            {
                if (_isAccountChanging == value)
                    return;

                _isAccountChanging = value;

                if (this.AccountChangeStateChanged != null)
                    this.AccountChangeStateChanged(this, null);

                if (_isAccountChanging && this.CurrentAccountChanging != null)
                    this.CurrentAccountChanging(this, null);
            }
        }

        /// <summary>
        /// Set once by Initial. Until then Current hides the instance and returns null.
        /// </summary>
        private bool _isInitial = false;

        private static Context _current;
        public static Context Current
        {
            // Uses double-checked locking, so the lock is taken only while no instance exists. The
            // instance may be created here, but it stays invisible until Initial has run.
            get
            {
                if (_current == null)
                {
                    lock (_syncLocker)
                    {
                        if (_current == null)
                        {
                            _current = new Context();
                            GC.KeepAlive(_current);
                        }
                    }
                }

                if (_current._isInitial)
                    return _current;
                else
                    return null;
            }
        }

        /// <summary>
        /// Creates the singleton the same way Current does, then fills in the providers and config
        /// only on the first call; later calls leave the first values in place. It starts on the
        /// local account, which raises CurrentAccountChanged once, and the flag is set last.
        /// </summary>
        public static void Initial(INetDataProvider netDataProvider, IStorageProvider storageLoader, Config securityConfig)
        {
            if (_current == null)
            {
                lock (_syncLocker)
                {
                    if (_current == null)
                    {
                        _current = new Context();
                        GC.KeepAlive(_current);
                    }
                }
            }

            if (!_current._isInitial)
            {
                _current.NetDataProvider = netDataProvider;
                _current.StorageProvider = storageLoader;
                _current.SecurityConfig = securityConfig;
                _current.CurrentAccount = _current._localAccount;
                _current._isInitial = true;
            }
        }

        /// <summary>
        /// RemoteHost fetches categories from the network and writes them to storage; any other
        /// source reads the stored copy. Both paths put a synthetic "Homepage" entry pointing at
        /// the provider's home location first. For example, three fetched categories give four
        /// items.
        /// </summary>
        public async Task<CategoryItem[]> GetCategories(DataSource source, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (source == DataSource.RemoteHost)
            {
                CMSData[] cmsDatas = await this.NetDataProvider.GetCMSData(
                                        this.NetDataProvider.GetCMSCategoriesLocation(),
                                        this.CurrentAccount.IsBlock ? 0 : 1,
                                        cancellationToken);

                // Only the first CMS data block is read. If its Data is not a CMSCategory array,
                // categories is null and the result holds just the Homepage item.
                CMSCategory[] categories = cmsDatas[0].Data as CMSCategory[];

                List<CategoryItem> result = new List<CategoryItem>();
                result.Add(new CategoryItem(new CMSCategory()
                {
                    Title = "Homepage",
                    Link = this.NetDataProvider.GetCMSHomeLocation(),
                    Target = "native"
                }));

                if (categories != null)
                {
                    foreach (CMSCategory category in categories)
                    {
                        CategoryItem categoryItem = new CategoryItem(category);
                        result.Add(categoryItem);
                    }
                }

                // The raw list, without the synthetic Homepage entry, is what gets cached, so the
                // local branch can add that entry again itself. A null list is passed through
                // as-is.
                await this.StorageProvider.SaveCategory(categories);

                return result.ToArray();
            }
            else
            {
                List<CategoryItem> result = new List<CategoryItem>();

                // Null from storage also yields the Homepage item alone.
                CMSCategory[] caches = await this.StorageProvider.GetCategory();
                result.Add(new CategoryItem(new CMSCategory()
                {
                    Title = "Homepage",
                    Link = this.NetDataProvider.GetCMSHomeLocation(),
                    Target = "native"
                }));

                if (caches != null)
                {
                    foreach (CMSCategory category in caches)
                    {
                        CategoryItem categoryItem = new CategoryItem(category);
                        result.Add(categoryItem);
                    }
                }

                return result.ToArray();
            }
        }

        /// <summary>
        /// Converts the network entity into the local EPGChannel type through BuildChannel.
        /// </summary>
        public async Task<EPGChannel> GetEPGChannel(int channelID, CancellationToken cancellationToken = default(CancellationToken))
        {
            WELNOTIA.Data.Entity.EPGChannel epg = await Context.Current.NetDataProvider.GetEPGChannel(
                                                channelID,
                                                Context.Current.CurrentAccount.IsBlock ? 0 : 1,
                                                cancellationToken);

            return EPGChannel.BuildChannel(epg);
        }

        /// <summary>
        /// A new GUID is generated for every call and sent with the request as the play identifier.
        /// A null response becomes an empty array.
        /// </summary>
        public async Task<PlayInfo[]> GetPlayInfo(int videoID, CancellationToken cancellationToken = default(CancellationToken))
        {
            Guid playID = Guid.NewGuid();
            WELNOTIA.Data.Entity.PlayInfo[] playInfos = await Context.Current.NetDataProvider.GetPlayInfo(
                                                videoID, 
                                                playID,
                                                this.CurrentAccount.IsBlock ? 0 : 1,
                                                cancellationToken);

            List<PlayInfo> result = new List<PlayInfo>();
            if (playInfos != null)
            {
                foreach (WELNOTIA.Data.Entity.PlayInfo info in playInfos)
                    result.Add(new PlayInfo(info));
            }

            return result.ToArray();
        }

        /// <summary>
        /// Asks for the first page of hot keywords with a page size of 10 and returns only their
        /// text. A null response or null item list gives an empty array.
        /// </summary>
        public async Task<string[]> GetHotKey(CancellationToken cancellationToken = default(CancellationToken))
        {
            HotKeywords keyws = await Context.Current.NetDataProvider.GetSearchHotKeywords(Context.Current.CurrentAccount.IsBlock ? 0 : 1, 1, 10, cancellationToken);

            List<string> result = new List<string>();
            if (keyws != null && keyws.Items != null)
            {
                foreach (Keyword keyword in keyws.Items)
                    result.Add(keyword.Content);
            }

            return result.ToArray();
        }

        public async Task<string[]> GetSearchRecord()
        {
            return await Context.Current.StorageProvider.GetSearchRecord();
        }

        public async Task CleanSearchRecord()
        {
            await Context.Current.StorageProvider.DeleteSearchRecord();
        }

        /// <summary>
        /// Moves the keyword to the front of the stored history and removes any earlier copy. For
        /// example, ["a","b"] plus "b" becomes ["b","a"]. A null or whitespace keyword changes
        /// nothing and returns the stored records, which may be null.
        /// </summary>
        public async Task<string[]> AddSearchRecord(string keyword)
        {
            string[] records = await Context.Current.StorageProvider.GetSearchRecord();

            if (!string.IsNullOrWhiteSpace(keyword))
            {
                if (records == null)
                    records = new[] { keyword };
                else
                {
                    List<string> result = new List<string>(records);

                    if (result.Contains(keyword))
                        result.Remove(keyword);

                    result.Insert(0, keyword);

                    records = result.ToArray();
                }

                await Context.Current.StorageProvider.SaveSearchRecord(records);
            }

            return records;
        }

        /// <summary>
        /// A null type is sent as -2. isPositiveFilm maps to 0 when true and 1 when false. Paging
        /// travels in a single SearchScopeArg.
        /// </summary>
        public async Task<SearchResult> Search(string keyword, EPGType type, bool isPositiveFilm, int pageSize, int pageIndex, CancellationToken cancellationToken = default(CancellationToken))
        {
            WELNOTIA.Data.Entity.SearchResult result = await Context.Current.NetDataProvider.Search(
                                keyword: keyword,
                                type: type == null ? -2 : type.TypeID,
                                userLevel: Context.Current.CurrentAccount.IsBlock ? 0 : 1,
                                cancellationToken: cancellationToken,
                                argsArray: new[]
                                {                                        
                                    new SearchScopeArg(pageSize, pageIndex, isPositiveFilm ? 0 : 1)
                                });

            // The keyword and type are kept in the result alongside the response.
            return new SearchResult(result, keyword, type);
        }

        /// <summary>
        /// Restores a saved session: it reads the stored token, resolves the username, then gets a
        /// cookie. A missing stored account ends quietly on the local account. Any non-success code
        /// throws AccountException, and the finally block clears the changing flag on every exit.
        /// </summary>
        public async Task Login(CancellationToken cancellationToken = default(CancellationToken))
        {
            // A call made while another account change is running returns at once without waiting
            // for it.
            if (this.IsAccountChanging)
                return;

            try
            {
                this.IsAccountChanging = true;
                AccountData accountData = await Context.Current.StorageProvider.GetAccount();
                
                if (accountData == null)
                {
                    this.IsAccountChanging = false;
                    return;
                }

                UsernameData usernameData = await Context.Current.NetDataProvider.GetUsernameByToken(accountData.Token, cancellationToken);

                if (usernameData.ErrorCode != FunResult.Success)
                    throw new AccountException(usernameData.ErrorCode, usernameData.Message);

                CookieInfo cookieInfo = await Context.Current.NetDataProvider.GetCookie(usernameData.Username, accountData.Token, cancellationToken);

                if (cookieInfo.ErrorCode != FunResult.Success)
                    throw new AccountException(cookieInfo.ErrorCode, cookieInfo.Message);

                this.CurrentAccount = new Account(usernameData.Username, accountData.Token, cookieInfo.Cookie);
            }
            finally
            {
                this.IsAccountChanging = false;
            }
        }
        /// <summary>
        /// Swaps credentials for a token, gets a cookie, saves the token and username, and only
        /// then switches CurrentAccount. A failure at any step throws AccountException before
        /// anything is saved or switched.
        /// </summary>
        public async Task Login(string username, string password, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (this.IsAccountChanging)
                return;
            try
            {
                this.IsAccountChanging = true;
                TokenInfo tokenInfo = await Context.Current.NetDataProvider.GetTokenInfoByUsername(username, password, cancellationToken);
                
                if (tokenInfo.ErrorCode != FunResult.Success)
                    throw new AccountException(tokenInfo.ErrorCode, tokenInfo.Message);

                CookieInfo cookieInfo = await Context.Current.NetDataProvider.GetCookie(tokenInfo.Username, tokenInfo.Token, cancellationToken);

                if (cookieInfo.ErrorCode != FunResult.Success)
                    throw new AccountException(cookieInfo.ErrorCode, cookieInfo.Message);

                await Context.Current.StorageProvider.SaveAccount(new AccountData()
                {
                    Token = tokenInfo.Token,
                    Username = tokenInfo.Username
                });

                this.CurrentAccount = new Account(tokenInfo.Username, tokenInfo.Token, cookieInfo.Cookie);
            }
            finally
            {
                this.IsAccountChanging = false;
            }
        }
        /// <summary>
        /// Sends a registration encrypted with a freshly chosen Triple DES key and passes that
        /// key's index with it. It then logs in with the same credentials to get a usable token and
        /// cookie, and saves and switches the account as Login does.
        /// </summary>
        public async Task Reg(string username, string password, LoginType loginType, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (this.IsAccountChanging)
                return;
            try
            {
                this.IsAccountChanging = true;
                TripleDESCryptor cryptor = Context.Current.GenerateWELNOTIACryptor();
                TokenInfo tokenInfo = await Context.Current.NetDataProvider.Reg(username, password, loginType, cryptor, cryptor.KeyIndex, cancellationToken);

                if (tokenInfo.ErrorCode != FunResult.Success)
                    throw new AccountException(tokenInfo.ErrorCode, tokenInfo.Message);

                // tokenInfo is replaced here, so the later steps use the token from this login,
                // not the one returned by registration.
                tokenInfo = await Context.Current.NetDataProvider.GetTokenInfoByUsername(username, password, cancellationToken);

                if (tokenInfo.ErrorCode != FunResult.Success)
                    throw new AccountException(tokenInfo.ErrorCode, tokenInfo.Message);

                CookieInfo cookieInfo = await Context.Current.NetDataProvider.GetCookie(tokenInfo.Username, tokenInfo.Token, cancellationToken);

                if (cookieInfo.ErrorCode != FunResult.Success)
                    throw new AccountException(cookieInfo.ErrorCode, cookieInfo.Message);

                await Context.Current.StorageProvider.SaveAccount(new AccountData()
                {
                    Token = tokenInfo.Token,
                    Username = tokenInfo.Username
                });

                this.CurrentAccount = new Account(tokenInfo.Username, tokenInfo.Token, cookieInfo.Cookie);
            }
            finally
            {
                this.IsAccountChanging = false;
            }
        }

        /// <summary>
        /// Deletes the stored session and goes back to the shared local account. If deletion
        /// throws, the account stays as it was and the flag is still cleared.
        /// </summary>
        public async Task LogOff()
        {
            if (this.IsAccountChanging)
                return;

            try
            {
                this.IsAccountChanging = true;
                await Context.Current.StorageProvider.DeleteAccount();
                this.CurrentAccount = this._localAccount;
            }
            finally
            {
                this.IsAccountChanging = false;
            }
        }
        
        /// <summary>
        /// Matching ignores case because the input is lowered first, so "HTML5" maps to HTML. Any
        /// other string throws ArgumentOutOfRangeException.
        /// </summary>
        internal static TargetType ConvertTargetType(string targetTypeStr)
        {
            switch(targetTypeStr.ToLower())
            {
                case "web":
                    return TargetType.WebBrowser;
                case "html5":
                    return TargetType.HTML;
                case "native":
                    return TargetType.Native;
            }

            throw new ArgumentOutOfRangeException();
        }
        /// <summary>
        /// The reverse mapping of ConvertTargetType. Its output, fed back into that method, gives
        /// the same value again.
        /// </summary>
        internal static string ConvertTargetTypeStr(TargetType type)
        {
            switch(type)
            {
                case TargetType.HTML:
                    return "html5";
                case TargetType.Native:
                    return "native";
                case TargetType.WebBrowser:
                    return "web";
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Picks a key at random from the configured key set and tags the cryptor with its index.
        /// </summary>
        public TripleDESCryptor GenerateWELNOTIACryptor()
        {
            Random random = new Random();

            // Random.Next excludes the upper bound, so index runs from 1 to KeySet.Length - 1. For
            // example, with 4 keys it is 1, 2 or 3. With 1 key, the bounds are equal and Next
            // returns 1.
            int index = random.Next(1, this.SecurityConfig.KeySet.Length);

            // The index is 1-based, so index 1 selects KeySet[0]. The same index is kept in the
            // cryptor for the server.
            return new TripleDESCryptor(this.SecurityConfig.KeySet[index - 1], this.SecurityConfig.IV, index);
        }
    }
}
