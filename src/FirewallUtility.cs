/*
 * Checks, grants and removes Windows Firewall permission for an application path through the
 * firewall COM interfaces, reporting the outcome as an HRESULT instead of throwing. Each method
 * follows the same pattern. It tries to create the newer rules-based policy object and the older
 * authorized-applications manager by ProgID. It uses the policy whenever it exists, falls back to
 * the manager only when it does not, and releases what it created in a finally block. Access
 * denial while creating an object returns E_ACCESSDENIED at once, while other creation failures
 * just leave that object null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace RaldeMex
{
    /// <summary>
    /// Holds no state; every call creates and releases its own COM objects, so calls are
    /// independent of one another and can run in any order.
    /// </summary>
    public class FirewallUtility
    {
        #region Main

        /// <summary>
        /// Checks if the provided application is allowed trough Windows Firewall
        /// </summary>
        /// <param name="path">Path to the application</param>
        /// <param name="error">Error</param>
        /// <param name="isAllowed">Value that indicates whether the application is allowed</param>
        /// <returns>HRESULT value</returns>
        public static HRESULT IsApplicationAllowed(string path, out string error, out bool? isAllowed)
        {
            // error is set to null and is never changed afterwards, so the outcome is carried only
            // by the return value and isAllowed.
            error = null;
            // isAllowed stays null whenever the method returns before any firewall object is
            // queried, as on E_ACCESSDENIED or E_NOINTERFACE, so null means unknown rather than
            // blocked.
            isAllowed = null;

            INetFwPolicy2 firewallPolicy = null;
            INetFwMgr firewallMgr = null;
            try
            {
                try
                {
                    // Passing false makes GetTypeFromProgID return null instead of throwing when
                    // the ProgID is not registered, which leaves firewallPolicy null so the older
                    // manager can be tried.
                    Type policy2Type = Type.GetTypeFromProgID("HNetCfg.FwPolicy2", false);
                    if (policy2Type != null)
                    {
                        firewallPolicy = (INetFwPolicy2)Activator.CreateInstance(policy2Type);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    // Only access denial ends the method here; any other creation error is
                    // swallowed by the empty catch below so the other interface still gets a
                    // chance.
                    return HRESULT.E_ACCESSDENIED;
                }
                catch
                {
                }

                try
                {
                    // The manager is created even when the policy object exists; in that case it
                    // is only released in the finally block, because the policy branch returns
                    // first.
                    Type managerType = Type.GetTypeFromProgID("HNetCfg.FwMgr", false);
                    if (managerType != null)
                    {
                        firewallMgr = (INetFwMgr)Activator.CreateInstance(managerType);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    return HRESULT.E_ACCESSDENIED;
                }
                catch
                {
                }

                // The rules-based policy takes priority, and when it exists the manager is never
                // consulted.
                if (firewallPolicy != null)
                {
                    // Defaults to not allowed; an enabled inbound rule for this path makes it true,
                    // unless another such rule blocks it, as a block wins.
                    isAllowed = false;

                    INetFwRules rules = firewallPolicy.Rules;
                    // A COM failure while enumerating lands in the outer catch and returns
                    // E_NOINTERFACE, with isAllowed already set to false.
                    foreach (INetFwRule rule in rules)
                    {
                        // Paths are compared ignoring case, and disabled or outbound rules are
                        // skipped. Example: enabled inbound rules for the path listed as allow
                        // then block give true, then false followed by a break; a lone enabled
                        // inbound allow rule gives true.
                        if (String.Compare(rule.ApplicationName, path, true) == 0 && rule.Enabled && rule.Direction == NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN)
                        {
                            if (rule.Action == NET_FW_ACTION_.NET_FW_ACTION_BLOCK)
                            {
                                isAllowed = false;
                                break;
                            }
                            isAllowed = true;
                        }
                    }

                    return HRESULT.S_OK;
                }

                if (firewallMgr != null)
                {
                    try
                    {
                        // Only the current profile of the older firewall is checked. Item throws
                        // when the path is not in the list, and the catch turns that into false
                        // rather than an error.
                        INetFwAuthorizedApplication authorizedEntry = firewallMgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Item(path);
                        isAllowed = (authorizedEntry != null && authorizedEntry.Enabled);
                    }
                    catch
                    {
                        isAllowed = false;
                    }

                    return HRESULT.S_OK;
                }

                return HRESULT.E_NOINTERFACE;
            }
            catch
            {
                // Any exception not handled above, such as a failing COM call while reading rules,
                // is reported as E_NOINTERFACE.
                return HRESULT.E_NOINTERFACE;
            }
            finally
            {
                // Runs on every return, including the early access-denied ones, so every COM
                // object created above is released.
                if (firewallPolicy != null)
                {
                    Marshal.ReleaseComObject(firewallPolicy);
                }
                if (firewallMgr != null)
                {
                    Marshal.ReleaseComObject(firewallMgr);
                }
            }
        }

        /// <summary>
        /// Removes the specified application from the Windows Firewall
        /// </summary>
        /// <param name="name">Rule name</param>
        /// <param name="path">Path to the application</param>
        /// <param name="error">Error</param>
        /// <returns>HRESULT value</returns>
        public static HRESULT RemoveApplication(string name, string path, out string error)
        {
            error = null;

            INetFwPolicy2 firewallPolicy = null;
            INetFwMgr firewallMgr = null;
            try
            {
                try
                {
                    Type policy2Type = Type.GetTypeFromProgID("HNetCfg.FwPolicy2", false);
                    if (policy2Type != null)
                    {
                        firewallPolicy = (INetFwPolicy2)Activator.CreateInstance(policy2Type);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    return HRESULT.E_ACCESSDENIED;
                }
                catch
                {
                }

                try
                {
                    Type managerType = Type.GetTypeFromProgID("HNetCfg.FwMgr", false);
                    if (managerType != null)
                    {
                        firewallMgr = (INetFwMgr)Activator.CreateInstance(managerType);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    return HRESULT.E_ACCESSDENIED;
                }
                catch
                {
                }

                if (firewallPolicy != null)
                {
                    // Matches are collected first and removed afterwards, so the rules collection
                    // is not changed while it is being enumerated.
                    List<INetFwRule> foundRules = new List<INetFwRule>();

                    INetFwRules rules = firewallPolicy.Rules;
                    foreach (INetFwRule rule in rules)
                    {
                        // Rules match on application path alone, ignoring case, regardless of
                        // direction or enabled state, so every rule for the path is removed.
                        if (String.Compare(rule.ApplicationName, path, true) == 0)
                        {
                            foundRules.Add(rule);
                        }
                    }

                    for (int i = 0; i < foundRules.Count; i++)
                    {
                        // Remove works by rule name and several rules can share one name, so each
                        // match is first renamed to a distinct name. Example: three matches become
                        // Deleting0, Deleting1 and Deleting2 and are removed in that order.
                        foundRules[i].Name = "Deleting" + i;
                        rules.Remove(foundRules[i].Name);
                    }

                    // Success is reported even when no rule matched the path.
                    return HRESULT.S_OK;
                }

                if (firewallMgr != null)
                {
                    try
                    {
                        // A failed Remove, such as for a path not in the list, is ignored and the
                        // call still reports success, unless access was denied.
                        firewallMgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Remove(path);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        return HRESULT.E_ACCESSDENIED;
                    }
                    catch
                    {
                    }

                    return HRESULT.S_OK;
                }

                return HRESULT.E_NOINTERFACE;
            }
            catch
            {
                return HRESULT.E_NOINTERFACE;
            }
            finally
            {
                if (firewallPolicy != null)
                {
                    Marshal.ReleaseComObject(firewallPolicy);
                }
                if (firewallMgr != null)
                {
                    Marshal.ReleaseComObject(firewallMgr);
                }
            }
        }

        /// <summary>
        /// Allows the specified application through the Windows Firewall (adds to authorized ones)
        /// </summary>
        /// <param name="name">Rule name</param>
        /// <param name="path">Path to the application</param>
        /// <param name="description">Description</param>
        /// <param name="error">Error</param>
        /// <returns>HRESULT value</returns>
        public static HRESULT AllowApplication(string name, string path, string description, out string error)
        {
            // error is never set on any path; the HRESULT alone reports the outcome.
            error = null;

            INetFwPolicy2 firewallPolicy = null;
            INetFwMgr firewallMgr = null;
            try
            {
                try
                {
                    Type policy2Type = Type.GetTypeFromProgID("HNetCfg.FwPolicy2", false);
                    if (policy2Type != null)
                    {
                        firewallPolicy = (INetFwPolicy2)Activator.CreateInstance(policy2Type);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    return HRESULT.E_ACCESSDENIED;
                }
                catch
                {
                }

                try
                {
                    Type managerType = Type.GetTypeFromProgID("HNetCfg.FwMgr", false);
                    if (managerType != null)
                    {
                        firewallMgr = (INetFwMgr)Activator.CreateInstance(managerType);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    return HRESULT.E_ACCESSDENIED;
                }
                catch
                {
                }

                if (firewallPolicy != null)
                {
                    // Records whether any inbound rule for the path existed; only when none did is
                    // a new rule created.
                    bool ruleFound = false;
                    INetFwRules rules = firewallPolicy.Rules;
                    foreach (INetFwRule rule in rules)
                    {
                        // Every inbound rule matching the path is changed, as one block left would
                        // win. Their names are kept, and outbound rules stay as they are.
                        if (String.Compare(rule.ApplicationName, path, true) == 0 && rule.Direction == NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN)
                        {
                            // Rule existing, mark it as allowed
                            rule.Enabled = true;
                            rule.Action = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
                            ruleFound = true;
                        }
                    }
                    // Returning here once existing rules have been updated avoids adding a second
                    // rule for the same path.
                    if (ruleFound)
                    {
                        return HRESULT.S_OK;
                    }

                    // No inbound rule, create new one (a new rule is inbound)
                    INetFwRule firewallRule = (INetFwRule)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FWRule"));
                    // Only action, enabled state, name, interface types and path are set, so other
                    // properties keep a new rule's defaults. If the rule object cannot be created,
                    // the exception reaches the outer catch and E_NOINTERFACE is returned without
                    // adding anything.
                    firewallRule.Action = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
                    firewallRule.Enabled = true;
                    firewallRule.Name = name;
                    firewallRule.InterfaceTypes = "All";
                    firewallRule.ApplicationName = path;

                    // Properties are set before Add, so the rule enters the collection already
                    // complete.
                    rules.Add(firewallRule);

                    return HRESULT.S_OK;
                }

                if (firewallMgr != null)
                {
                    INetFwAuthorizedApplication authorizedEntry = null;
                    try
                    {
                        // Item throws when the path is not yet authorized; the empty catch leaves
                        // authorizedEntry null, which marks the entry for creation and adding.
                        authorizedEntry = firewallMgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Item(path);
                    }
                    catch
                    {
                    }

                    // Captured before authorizedEntry is replaced by a new object below, since
                    // after that it is never null.
                    bool addToAuthorized = (authorizedEntry == null);

                    if (authorizedEntry == null)
                    {
                        authorizedEntry = (INetFwAuthorizedApplication)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwAuthorizedApplication"));
                    }

                    // The same values are written to an existing entry and to a new one, so an
                    // existing entry is re-enabled with any IP version, all scope and the given
                    // name and path.
                    authorizedEntry.ProcessImageFileName = path;
                    authorizedEntry.Name = name;
                    authorizedEntry.IpVersion = NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY;
                    authorizedEntry.Enabled = true;
                    authorizedEntry.Scope = NET_FW_SCOPE_.NET_FW_SCOPE_ALL;

                    // Only a newly created entry is added; an existing one came from the list and
                    // is changed in place.
                    if (addToAuthorized)
                    {
                        firewallMgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(authorizedEntry);
                    }

                    return HRESULT.S_OK;
                }

                return HRESULT.E_NOINTERFACE;
            }
            catch
            {
                return HRESULT.E_NOINTERFACE;
            }
            finally
            {
                if (firewallPolicy != null)
                {
                    Marshal.ReleaseComObject(firewallPolicy);
                }
                if (firewallMgr != null)
                {
                    Marshal.ReleaseComObject(firewallMgr);
                }
            }
        }

        #endregion
    }
}
