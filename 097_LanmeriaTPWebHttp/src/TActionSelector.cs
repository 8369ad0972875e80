/*
 * Selects Web API actions. TActionSelector checks its arguments and delegates mapping and
 * selection to ApiControllerActionSelector, while the nested mapping item keeps its own
 * per-controller table. That table reflects the controller's public instance methods once, records
 * each method's required parameter names and indexes the methods by action name, ignoring case.
 * Its SelectAction picks a method by the route's "action" value or falls back to the first method.
 * A chain of helpers narrows candidates by name, pairs them with the request's route and query
 * parameter names, keeps those whose required names are all present, then keeps those needing the
 * most; that result decides between a 405 and a 404.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Routing;


namespace Lanmeria.TP.Web.Http
{
    public class TActionSelector : ApiControllerActionSelector
    {
        /// <summary>
        /// Key under which a mapping item is stored in a controller descriptor's Properties;
        /// because the key is per instance, each selector keeps its own cache entry.
        /// </summary>
        private readonly object _cacheKey = new object();


        public override ILookup<string, HttpActionDescriptor> GetActionMapping(
            HttpControllerDescriptor controllerDescriptor)
        {
            if (controllerDescriptor == null) throw new ArgumentNullException(nameof(controllerDescriptor));
            return base.GetActionMapping(controllerDescriptor);
        }


        public override HttpActionDescriptor SelectAction(HttpControllerContext controllerContext)
        {
            // A null context and a context without a descriptor raise the same exception.
            if (controllerContext == null || controllerContext.ControllerDescriptor == null)
                throw new ArgumentNullException("controllerDescriptor");


            var httpActionDescriptor = default(HttpActionDescriptor);
            // An HttpResponseException from the base selector is rethrown as is, keeping its
            // response; other exceptions are not caught.
            try
            {
                // call base first
                httpActionDescriptor = base.SelectAction(controllerContext);
            }
            catch (HttpResponseException)
            {
                throw;
            }


            return httpActionDescriptor;
        }


        /// <summary>
        /// Returns the mapping item cached on the descriptor, building and storing one on first
        /// use. If two threads race, TryAdd keeps the first stored item and the other caller gets
        /// the item it built itself.
        /// </summary>
        private ActionSelectorMappingItem GetActionSelectorMapping(HttpControllerDescriptor controllerDescriptor)
        {
            if (controllerDescriptor.Properties.TryGetValue(_cacheKey, out var value))
                return value as ActionSelectorMappingItem;


            var actionMapping = new ActionSelectorMappingItem(controllerDescriptor);
            controllerDescriptor.Properties.TryAdd(_cacheKey, actionMapping);
            return actionMapping;
        }


        /// <summary>
        /// Pairs one candidate action with the request's combined route and query parameter names
        /// and with the route data to use if that action is chosen; ActionDescriptor returns the
        /// same descriptor as CandidateAction.
        /// </summary>
        internal class ActionWithParams
        {
            public ActionWithParams(HttpActionDescriptor candidateAction, ISet<string> parameters,
                IHttpRouteData routeDataSource)
            {
                CandidateAction = candidateAction;
                CombinedParameterNames = parameters;
                RouteDataSource = routeDataSource;
            }


            public HttpActionDescriptor CandidateAction { get; }


            public ISet<string> CombinedParameterNames { get; }


            public HttpActionDescriptor ActionDescriptor => CandidateAction;


            public IHttpRouteData RouteDataSource { get; }


            /// <summary>
            /// Renders the action name and then the parameter names; for example, action Get with
            /// {id} gives "Get, Params = id", and with no names only the action name is returned.
            /// </summary>
            private string DebuggerToString()
            {
                var stringBuilder = new StringBuilder();
                stringBuilder.Append(CandidateAction.ActionName);
                if (CombinedParameterNames.Count > 0)
                {
                    stringBuilder.Append(", Params =");
                    foreach (var combinedParameterName in CombinedParameterNames)
                        stringBuilder.AppendFormat(" {0}", combinedParameterName);
                }


                return stringBuilder.ToString();
            }
        }


        /// <summary>
        ///     What are we?  We're an action selector.
        ///     Request -> Some Action
        /// </summary>
        private class ActionSelectorMappingItem
        {
            /// <summary>
            /// Verb order matches the index into the actionsByVerb array that FindActionsForVerb
            /// receives: 0 for GET, 1 for PUT, 2 for POST.
            /// </summary>
            private static readonly HttpMethod[] _cacheListVerbKinds = new HttpMethod[3]
            {
                HttpMethod.Get,
                HttpMethod.Put,
                HttpMethod.Post
            };


            /// <summary>
            /// Every valid action in reflection order; index 0 is the fallback when the route has
            /// no action value.
            /// </summary>
            private readonly HttpActionDescriptor[] _candidateActionDescriptor;


            /// <summary>
            /// Action-name lookup over _candidateActionDescriptor that ignores case; it keeps array
            /// order within each name, so overloads that share a name sit together.
            /// </summary>
            private readonly ILookup<string, HttpActionDescriptor> _combinedActionNameMapping;


            private HttpControllerDescriptor _controllerDescriptor;
            /// <summary>
            /// Required parameter names per descriptor, filled in the constructor; every descriptor
            /// that the array or the lookup can yield has an entry, and the filtering steps index
            /// it without checking.
            /// </summary>
            private IDictionary<HttpActionDescriptor, string[]> _actionParameterNames = new Dictionary<HttpActionDescriptor, string[]>();


            /// <summary>
            ///     We'll initialize a mapping between the supported action names from the verbs and their corresponding
            ///     action descriptors.
            /// </summary>
            /// <param name="controllerDescriptor"></param>
            public ActionSelectorMappingItem(HttpControllerDescriptor controllerDescriptor)
            {
                _controllerDescriptor = controllerDescriptor;


                // Static and non-public methods never become actions.
                var methodInfos = Array.FindAll(_controllerDescriptor.ControllerType.GetMethods(BindingFlags.Instance | BindingFlags.Public), IsValidActionMethod);


                _candidateActionDescriptor = new ReflectedHttpActionDescriptor[methodInfos.Length];
                for (var index = 0; index < methodInfos.Length; ++index)
                {
                    var methodInfo = methodInfos[index];
                    var actionDescriptor = new ReflectedHttpActionDescriptor(_controllerDescriptor, methodInfo);
                    _candidateActionDescriptor[index] = actionDescriptor;


                    // Optional parameters are left out, and a binding prefix replaces the
                    // parameter name when one is set; for example, Get(int id, string q = null)
                    // yields ["id"].
                    var requiredParameterNames = actionDescriptor.ActionBinding.ParameterBindings.Where(binding => !binding.Descriptor.IsOptional).Select(binding => binding.Descriptor.Prefix ?? binding.Descriptor.ParameterName).ToArray();
                    _actionParameterNames.Add(actionDescriptor, requiredParameterNames);
                }


                _combinedActionNameMapping = _candidateActionDescriptor.ToLookup(actionDesc => actionDesc.ActionName,
                    StringComparer.OrdinalIgnoreCase);
            }


            public ILookup<string, HttpActionDescriptor> GetActionMapping()
            {
                return _combinedActionNameMapping;
            }


            /// <summary>
            /// Chooses without looking at the HTTP verb or the parameters; a route "action" value
            /// selects a method by that name, ignoring case, or produces a 404 when no method has
            /// that name.
            /// </summary>
            public HttpActionDescriptor SelectAction(HttpControllerContext controllerContext)
            {
                var method = controllerContext.Request.Method;
                var routeData = controllerContext.RouteData;
                if (routeData.Values.TryGetValue("action", out var value))
                {
                    var httpActionDescriptorArray = _combinedActionNameMapping[value as string].ToArray();
                    if (httpActionDescriptorArray.Length == 0) throw new HttpResponseException(controllerContext.Request.CreateErrorResponse(HttpStatusCode.NotFound, string.Format("找不到名为{0}的方法。", value)));
                    // When several methods share the name, the first one in
                    // _candidateActionDescriptor order wins.
                    return httpActionDescriptorArray[0];
                }


                // When the route has no action value, the first reflected method is returned for
                // every request.
                return _candidateActionDescriptor[0];
            }


            /// <summary>
            ///     We need to determine if the controller method looks like an ApiController action and support it
            /// </summary>
            /// <param name="methodInfo"></param>
            /// <returns></returns>
            private static bool IsValidActionMethod(MethodInfo methodInfo)
            {
                // Drops accessors and other special-name methods, and methods whose base
                // definition is declared on TApiControllerBase or one of its ancestors. For
                // example, ToString's base definition is on object, which is assignable from
                // TApiControllerBase, so ToString is excluded; a method declared on the derived
                // controller stays.
                return !methodInfo.IsSpecialName && !methodInfo.GetBaseDefinition().DeclaringType.IsAssignableFrom(typeof(TApiControllerBase)) && IsAttributeValid(methodInfo);
            }
            private static bool IsAttributeValid(MethodInfo methodInfo)
            {
                var nonActionAttribute = methodInfo.GetCustomAttribute<NonActionAttribute>();
                return nonActionAttribute == null;
            }
            private static void ElevateRouteData(HttpControllerContext controllerContext,
                ActionWithParams selectedCandidate)
            {
                // set the route data context to the subroute data, most specific.
                controllerContext.RouteData = selectedCandidate.RouteDataSource;
            }
            /// <summary>
            /// Builds a 405 whose Allow header lists each verb the given candidates support, once;
            /// for example, candidates for GET and for GET+POST give GET and POST.
            /// </summary>
            private static HttpResponseMessage Create405Response(HttpControllerContext controllerContext,
                IEnumerable<ActionWithParams> allowedCandidates)
            {
                var method = controllerContext.Request.Method;
                var errorResponse = controllerContext.Request.CreateErrorResponse(
                    HttpStatusCode.MethodNotAllowed, "405");
                var httpMethodSet = new HashSet<HttpMethod>();
                foreach (var allowedCandidate in allowedCandidates)
                    httpMethodSet.UnionWith(allowedCandidate.ActionDescriptor.SupportedHttpMethods);
                foreach (var httpMethod in httpMethodSet)
                    errorResponse.Content.Headers.Allow.Add(httpMethod.ToString());


                return errorResponse;
            }


            /// <summary>
            /// Narrows candidates in three steps: the initial list with combined parameter names,
            /// then those whose required names are all present, then the group needing the most
            /// names.
            /// </summary>
            private List<ActionWithParams> FindMatchingActions(HttpControllerContext controllerContext,
                bool ignoreVerbs = false)
            {
                var forRegularRoutes =
                    GetInitialCandidateWithParameterListForRegularRoutes(controllerContext, ignoreVerbs);
                var anotherCandidates = FindActionMatchRequiredRouteAndQueryParameters(forRegularRoutes);


                return FindActionMatchMostRouteAndQueryParameters(anotherCandidates);
            }


            private HttpResponseMessage CreateSelectionError(HttpControllerContext controllerContext)
            {
                // Matching is retried here; if any action still fits by name and parameters, the
                // failure is answered as a 405, otherwise as a 404 that names the request URI.
                var matchingActions = FindMatchingActions(controllerContext, true);
                if (matchingActions.Count > 0)
                    // matches action by finding methods that lack the correct HttpGet/HttpPost/... (we ignored HTTP method while doing so)
                    return Create405Response(controllerContext, matchingActions);
                return CreateActionNotFoundResponse(controllerContext);
            }


            private HttpResponseMessage CreateActionNotFoundResponse(HttpControllerContext controllerContext)
            {
                return controllerContext.Request.CreateErrorResponse(HttpStatusCode.NotFound,"该请求找不到方法：" + controllerContext.Request.RequestUri);
            }


            /// <summary>
            /// Same 404 as above, but the message also carries the requested action name before the
            /// URI.
            /// </summary>
            private HttpResponseMessage CreateActionNotFoundResponse(HttpControllerContext controllerContext,
                string actionName)
            {
                return controllerContext.Request.CreateErrorResponse(HttpStatusCode.NotFound,
                    "该请求找不到方法" + actionName + "：" + controllerContext.Request.RequestUri);
            }


            private IEnumerable<ActionWithParams> GetInitialCandidateWithParameterListForRegularRoutes(
                HttpControllerContext controllerContext, bool ignoreVerbs = false)
            {
                var initialCandidateList = GetInitialCandidateList(controllerContext);
                return GetCandidateActionsWithBindings(controllerContext, initialCandidateList);
            }


            /// <summary>
            /// Returns the methods named by the route "action" value, throwing a 404 that names it
            /// when none match, or every candidate when the route has no action value.
            /// </summary>
            private HttpActionDescriptor[] GetInitialCandidateList(HttpControllerContext controllerContext)
            {
                var method = controllerContext.Request.Method;
                if (controllerContext.RouteData.Values.TryGetValue("action", out var value))
                {
                    var httpActionDescriptorArray = _combinedActionNameMapping[value as string].ToArray();
                    if (httpActionDescriptorArray.Length == 0)
                        throw new HttpResponseException(CreateActionNotFoundResponse(controllerContext,
                            value as string));
                    return httpActionDescriptorArray;
                }


                return _candidateActionDescriptor;
            }
            /// <summary>
            /// Keeps only candidates whose SupportedHttpMethods contain the incoming method; for
            /// example, a POST drops actions limited to GET.
            /// </summary>
            private static HttpActionDescriptor[] FilterIncompatibleVerbs(HttpMethod incomingMethod,
                HttpActionDescriptor[] candidatesFoundByName)
            {
                return candidatesFoundByName.Where(candidate =>
                    candidate.SupportedHttpMethods.Contains(incomingMethod)).ToArray();
            }
            /// <summary>
            /// Example: route values {controller, action, id} and query ?Name=x give {id, Name};
            /// because comparison ignores case, a query key ID would not add a second entry.
            /// </summary>
            private static ISet<string> GetCombinedParameterNames(IEnumerable<KeyValuePair<string, string>> queryNameValuePairs, IDictionary<string, object> routeValues)
            {


                var routeParameterNames = new HashSet<string>(routeValues.Keys, StringComparer.OrdinalIgnoreCase);
                routeParameterNames.Remove("controller");
                routeParameterNames.Remove("action");


                var parameterNames = new HashSet<string>(routeParameterNames, StringComparer.OrdinalIgnoreCase);
                if (queryNameValuePairs != null)
                    foreach (var queryNameValuePair in queryNameValuePairs)
                        parameterNames.Add(queryNameValuePair.Key);
                return parameterNames;
            }
            /// <summary>
            /// Keeps candidates whose required names all appear among the route and query names; an
            /// action with no required parameters always survives.
            /// </summary>
            private List<ActionWithParams> FindActionMatchRequiredRouteAndQueryParameters(
                IEnumerable<ActionWithParams> candidatesFound)
            {
                var results = new List<ActionWithParams>();
                foreach (var item in candidatesFound)
                {
                    var actionDescriptor = item.ActionDescriptor;
                    var actionParameters = _actionParameterNames[actionDescriptor];
                    if (IsSubset(actionParameters, item.CombinedParameterNames))
                        results.Add(item);
                }
                return results;
            }
            private List<ActionWithParams> FindActionMatchMostRouteAndQueryParameters(
                List<ActionWithParams> candidatesFound)
            {
                // With several survivors, groups them by required-name count and keeps only the
                // largest group. For example, A needing {id} and B needing {id, name}, both
                // satisfied, leaves just B. Ties stay together, and zero or one candidate is
                // returned as is.
                if (candidatesFound.Count > 1)
                    return candidatesFound.GroupBy(candidate => _actionParameterNames[candidate.ActionDescriptor].Length)
                        .OrderByDescending(g => g.Key).First().ToList();
                return candidatesFound;
            }
            /// <summary>
            /// Reads the query string and route values once, then shares the resulting name set and
            /// route data across all wrapped candidates.
            /// </summary>
            private static ActionWithParams[] GetCandidateActionsWithBindings(HttpControllerContext controllerContext, HttpActionDescriptor[] candidatesFound)
            {
                var queryNameValuePairs = controllerContext.Request.GetQueryNameValuePairs();
                var routeData = controllerContext.RouteData;
                var values = routeData.Values;
                var combinedParameterNames = GetCombinedParameterNames(queryNameValuePairs, values);
                return Array.ConvertAll(candidatesFound, candidate => new ActionWithParams(candidate,
                    combinedParameterNames, routeData));
            }
            /// <summary>
            /// Checks each required name against the set, whose comparer ignores case; an empty
            /// array is a subset of any set.
            /// </summary>
            private static bool IsSubset(string[] actionParameters, ISet<string> routeAndQueryParameters)
            {
                for (var index = 0; index < actionParameters.Length; ++index)
                {
                    var actionParameter = actionParameters[index];
                    if (!routeAndQueryParameters.Contains(actionParameter)) return false;
                }


                return true;
            }
            /// <summary>
            ///     为动词查找动作, 这是一个空间换时间.
            ///     这里挺有意思 , 直接对比话引用地址速度会快很多.
            /// </summary>
            /// <param name="verb">动作方法</param>
            /// <param name="actionsByVerb"></param>
            /// <param name="otherActions"></param>
            /// <returns></returns>
            private static HttpActionDescriptor[] FindActionsForVerb(HttpMethod verb,
                HttpActionDescriptor[][] actionsByVerb, HttpActionDescriptor[] otherActions)
            {
                // A reference comparison against the cached GET, PUT and POST instances picks the
                // precomputed array at the same index. Any other verb, including an equal verb
                // held in a different HttpMethod object, is searched for in otherActions instead.
                for (var index = 0; index < _cacheListVerbKinds.Length; ++index)
                {
                    if (ReferenceEquals(verb, _cacheListVerbKinds[index])) return actionsByVerb[index];
                }
                return FindActionsForVerbWorker(verb, otherActions);
            }
            private static HttpActionDescriptor[] FindActionsForVerbWorker(HttpMethod verb,
                HttpActionDescriptor[] candidates)
            {
                var listCandidates = new List<HttpActionDescriptor>();
                FindActionsForVerbWorker(verb, candidates, listCandidates);
                return listCandidates.ToArray();
            }
            private static void FindActionsForVerbWorker(HttpMethod verb, HttpActionDescriptor[] candidates,
                List<HttpActionDescriptor> listCandidates)
            {
                for (var index = 0; index < candidates.Length; ++index)
                {
                    var httpActionDescriptor = candidates[index];
                    // Null slots are skipped; matches are collected in candidate order.
                    if (httpActionDescriptor != null && httpActionDescriptor.SupportedHttpMethods.Contains(verb))
                        listCandidates.Add(httpActionDescriptor);
                }
            }
            /// <summary>
            /// Puts each candidate on its own line, with the controller type's full name before the
            /// action name, since the format places argument 1 first; the type name is empty when
            /// the descriptor has no controller type.
            /// </summary>
            private static string CreateAmbiguousMatchList(IEnumerable<ActionWithParams> ambiguousCandidates)
            {
                var stringBuilder = new StringBuilder();
                foreach (var ambiguousCandidate in ambiguousCandidates)
                {
                    var actionDescriptor = ambiguousCandidate.ActionDescriptor;
                    var controllerTypeName = actionDescriptor.ControllerDescriptor != null && actionDescriptor.ControllerDescriptor.ControllerType != null ? actionDescriptor.ControllerDescriptor.ControllerType.FullName : string.Empty;
                    stringBuilder.AppendLine();
                    stringBuilder.Append(string.Format("重复的方法：{1}.{0}", actionDescriptor.ActionName, controllerTypeName));
                }


                return stringBuilder.ToString();
            }
        }
    }
}
