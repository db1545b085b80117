using System.Linq;
using common.net.msg.web;
using Xunit;

public class WebRegistryTests
{
    // Each request pairs with the response of its own name and one uri.
    [Fact]
    public void Every_request_has_one_response_and_one_uri()
    {
        var mgr = new manager();
        // Lookups are only valid after initialize reports success.
        Assert.True(mgr.initialize(typeof(manager).Assembly));

        var types = typeof(manager).Assembly.GetExportedTypes();
        // Only direct subclasses of the headers count; deeper descendants are ignored.
        var requests = types.Where(t => t.BaseType == typeof(common.net.msg.web.request.header)).ToList();
        var responses = types.Where(t => t.BaseType == typeof(common.net.msg.web.response.header)).ToList();
        Assert.NotEmpty(requests);
        // Responses are paired by class name, so each request name must occur exactly once among
        // the responses.
        Assert.Equal(requests.Count, responses.Select(t => t.Name).Distinct().Count());

        foreach (var req in requests)
        {
            var res = mgr.find_message_pair(req);
            Assert.True(res != null && res.Name == req.Name && res.BaseType == typeof(common.net.msg.web.response.header), req.Name);
            // Pairing must work in both directions.
            Assert.Equal(req, mgr.find_message_pair(res));

            var uri = mgr.find_uri_by_type(req);
            Assert.False(string.IsNullOrEmpty(uri), req.Name);
            // A uri must resolve back to both types of its pair.
            Assert.Equal(req, mgr.find_request_message_by_uri(uri).GetType());
            Assert.Equal(res, mgr.find_response_message_by_uri(uri).GetType());
        }
    }
}
